/*
 * Failed-level screen. It shows the score and goal, plays a failure sound when audio is on, and
 * offers a paid restart. A restart spends one coin through StoreLogic.Replay. On success it shows
 * a tip for one second and restarts. Without enough coins it opens a top-up dialog.
 */
using UnityEngine;

public class ZkMainFailedScore : MonoBehaviour {

	public UILabel gGetScoreText;
	
	public UILabel gGoalScoreText;
	
	public AudioClip gScoreFailedClip; //音频片段
	
	private int gState;
	private float gGoalScore;
	private float gGetScore;
	
	private AudioManager gAudioManager;
	
	private MenuButtonDispatcher gMenuButtonDispatcher;
	
	private GameObject gCoinDecide1;
	
	//  与gGoalScoreText对应 	
	public float GoalScore{
		get{ return gGoalScore;}
		set{ gGoalScore = value;}
	}
	// 与gGetScoreText对应
	public float GetScore {
		get{ return gGetScore;}
		set{ gGetScore = value;}
	}
	//场景状态 
	public int State {
		get{ return gState;	}
		set{ gState = value;}
	}
		
	void Start () {
		gAudioManager = AudioManager.Instance;
		gMenuButtonDispatcher = MenuButtonDispatcher.Instance();
		gCoinDecide1 = Resources.Load("Prefab/Common/CoinFailTips") as GameObject;
		// Start reads these properties, so GoalScore and GetScore must be set before Start runs,
		// for example right after instantiation.
		gGetScoreText.text = GetScore.ToString();
		gGoalScoreText.text = GoalScore.ToString();
		//播放音效clip
		if(PrefsUtils.IsPlayAudio()) {
			
			gAudioManager.PlaySFX(gScoreFailedClip, 0);			
		}
		
			
	}
	/// <summary>
	/// Blocks repeated clicks: it is cleared on the first press and restored only when payment
	/// fails, so taps during the pending restart are ignored.
	/// </summary>
	bool flag = true ;
	/* 再玩一次*/
	public void FailRestart()
	{				
		if(flag){
			flag = false;
			string result =	StoreLogic.Replay();
			if("购买成功".Equals(result)) {				
				//购买成功，弹出提示 
				GameObject coin = Instantiate(gCoinDecide1) as GameObject;
				Destroy(coin,1);  //对话框消失
				
				// The one-second delay matches the tip's lifetime, so the restart begins as the
				// tip is destroyed.
				Invoke("RestartGame",1); 
			}else {//购买失败，弹出对话框，告知用户，让用户充值
				Debug.Log("playAgain FAILED");
				Instantiate(Resources.Load("Prefab/Dialog/UnEnoughCoinDialog"));	
				flag = true	;
			}
		}								
	}
	
	/*重新开始游戏*/
	void RestartGame()
	{				
		gMenuButtonDispatcher.OnRestartClicked();			
	}
}
