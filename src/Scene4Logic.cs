/*
 * Runs one round of the scene. On start it resets the shared Scene4State, creates the restart and
 * UI roots with the button disabled, and shows the ready-go prefab for three seconds before
 * spawning the fish and the scrolling backgrounds. It listens to the dispatcher for two events:
 * the fish dying starts the background animation, and game over stops the world, records and
 * stores the score, and loads the Grade scene.
 */
using UnityEngine;
using System.Collections;

public class Scene4Logic : MonoBehaviour
{
	/// <summary>
	/// 准备Game
	/// </summary>
	public GameObject gReadyGo;
	/// <summary>
	/// UIRoot
	/// </summary>
	public GameObject gUIRoot;
	/// <summary>
	/// The gFish
	/// </summary>
	public GameObject gFish;
	
	public GameObject gBackgrounds;
	
	
	public tk2dSpriteAnimator gBgAmin;
	
	
	/// <summary>
	/// 准备Go预置体
	/// </summary>
	private GameObject gReadyGoPrefab;
	/// <summary>
	/// The gUIRoot预置体
	/// </summary>
	private GameObject gUIRootPrefab;
	
	private GameObject gFishPrefab;
	
	private GameObject gBackgroundsPrefab;
	
	private UIButton gUIButtonPrefab;
	
	
	
	/// <summary>
	/// 调度中心预置体
	/// </summary>
	private Scene4Dispatcher gS4Dispatcher;
	
	private SceneEntity gScene;
	
	private AsyncOperation async;
	
	private void Start()
	{
		GameRestart();
	}
	
	private void GameRestart()
	{
		gScene = SceneGlobal.CurScene;
		
		gS4Dispatcher = Scene4Dispatcher.Instance();
		
		gS4Dispatcher.OnGameOver += new Scene4Dispatcher.OnGameOverDelegate(EndGame);
		gS4Dispatcher.OnFishDead += new Scene4Dispatcher.OnFishDeadDelegate(FishDead);
		
		//做状态数据的初始化
		Scene4State.Instance.Score = 0;
		Scene4State.Instance.IsDestroy = false;
		
		//创建重开游戏按钮
		Instantiate(Resources.Load("Prefab/Common/RestartRoot"));
		//实例化一个 UIRoot 预置体
		gUIRootPrefab = Instantiate(gUIRoot) as GameObject;
		
		 gUIButtonPrefab = gUIRootPrefab.GetComponent<UIButton>();	
		
		if(gUIButtonPrefab != null){
			// The button stays off during the ready-go countdown, and InitGameObject turns it back
			// on.
			gUIButtonPrefab.isEnabled = false;
		}
		
		
		//实例化一个 准备游戏的node 预置体
		gReadyGoPrefab = Instantiate(gReadyGo) as GameObject;
		//根据3秒后，默认节点
		Destroy(gReadyGoPrefab,3.0f);
		
		// This three-second delay matches the lifetime given to the ready-go object, so play
		// starts as that object disappears.
		Invoke("InitGameObject",3f);
		
		
		
		
		
	}
	
	private void  InitGameObject()
	{
		
		if(gUIButtonPrefab != null){
			gUIButtonPrefab.isEnabled = true;
		}
		
		
		gFishPrefab = Instantiate(gFish) as GameObject;
		gBackgroundsPrefab = Instantiate(gBackgrounds) as GameObject;
		
		
	}
	
	
	private void FishDead()
	{
		gBgAmin.Play();
	}
	
	
	private void EndGame()
	{
		// IsDestroy is set first so the scrolling pieces stop; the coroutine sets IsGameOver only
		// after its yield.
		Scene4State.Instance.IsDestroy = true;
		StartCoroutine(GameOver());	
	}
	
	private IEnumerator GameOver()
	{
		yield return new WaitForSeconds(0);
		
		Scene4State.Instance.IsGameOver = true;
		
		
		gScene.OwnScore = Scene4State.Instance.Score;
		
		
		StoreLogic.PlayScene(gScene.Index, gScene.OwnScore, gScene.EvaluateGrade(gScene.OwnScore));
		
		// A stored high score of zero or less is always overwritten, so a first finished round
		// counts as a record even with a score of 0.
		if(gScene.HighScore < gScene.OwnScore || gScene.HighScore <= 0)
		{
			
			gScene.HighScore = gScene.OwnScore;
			
			GameGrade.isNewRecode = true;
			
			DbData.SaveToDB(gScene.Index,gScene.HighScore,gScene.OwnScore,gScene.EvaluateGrade(gScene.HighScore));
		}
		
		gBgAmin.Stop();
		
		
		Evaluate();
	}
	
	private void  Evaluate()
	{
		
		Grade();

	}
	
	private IEnumerator LoadGrade() 
	{
		async = Application.LoadLevelAsync("Grade");
		yield return async;
	}
	
	private void Grade()
	{
		StartCoroutine(LoadGrade());
	}

}
