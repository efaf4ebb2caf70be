using UnityEngine;

/// <summary>
/// Stage 6: a target number shows and left and right coins are launched in turn; when the launched
/// coins reach the target the next one shows. After gMaxTargets the time per coin in ms is the
/// stage score, lower is better.
/// </summary>
public class Scene6Logic : MonoBehaviour
{
	public int gMaxTargets = 3;

	private Scene6Dispatcher gScene6Dispatcher;
	private Scene6NumManage gScene6NumManage;

	private float gStartTime;
	private int gTargets;
	private int gCoins;
	private bool gIsTiming;

	private void Start()
	{
		gScene6Dispatcher = Scene6Dispatcher.Instance();
		gScene6NumManage = Scene6NumManage.Instance();

		Instantiate(Resources.Load("Prefab/Common/RestartRoot"));
		// The first target shows once the number and the timer listen.
		Invoke("StartGame", 1f);
	}

	private void StartGame()
	{
		gScene6Dispatcher.OnChangeNum();
		gStartTime = Time.time;
		gIsTiming = true;
	}

	private void Update()
	{
		if(!gIsTiming)
		{
			return;
		}
		gScene6Dispatcher.OnScene6SetScore((Time.time - gStartTime).ToString("0.00"));
		if(gScene6NumManage.CoinCount < gScene6NumManage.Num)
		{
			return;
		}
		gCoins += gScene6NumManage.Num;
		gTargets++;
		if(gTargets < gMaxTargets)
		{
			gScene6Dispatcher.OnChangeNum();
			return;
		}
		gIsTiming = false;
		GameGrade.Record(SceneGlobal.CurScene, (int)((Time.time - gStartTime) * 1000 / gCoins));
	}
}
