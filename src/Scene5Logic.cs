using UnityEngine;

/// <summary>
/// Stage 5: three sights rise; buttons 1 to 3 stop them, and each miss from the line is scored by
/// Scene5.EvaluateScore. The stage score is the average miss in thousandths, lower is better.
/// </summary>
public class Scene5Logic : MonoBehaviour
{
	public GameObject gSight;
	public Transform[] gStartPoints;
	public Transform gLine;
	public GameObject gEvaluate;

	private GameObject[] gSights = new GameObject[3];
	private float[] gMiss = new float[3];
	private int gStopped;

	private void Start()
	{
		Scene5Dispatcher dispatcher = Scene5Dispatcher.Instance();
		dispatcher.OnButtonClicked1 = delegate { StopSight(0); };
		dispatcher.OnButtonClicked2 = delegate { StopSight(1); };
		dispatcher.OnButtonClicked3 = delegate { StopSight(2); };
		ZkDc.Instance().Scene5StartGame = StartGame;

		Instantiate(Resources.Load("Prefab/Common/RestartRoot"));
		StartGame();
	}

	private void StartGame()
	{
		gStopped = 0;
		for(int i = 0; i < gSights.Length; i++)
		{
			Destroy(gSights[i]);
			gSights[i] = (GameObject)Instantiate(gSight, gStartPoints[i].position, Quaternion.identity);
		}
	}

	private void StopSight(int i)
	{
		Scene5SightMove move = gSights[i].GetComponent<Scene5SightMove>();
		if(!move.enabled)
		{
			return;
		}
		move.enabled = false;
		gMiss[i] = System.Math.Abs(gSights[i].transform.position.y - gLine.position.y);

		GameObject evaluate = Instantiate(gEvaluate) as GameObject;
		evaluate.GetComponent<ZkEvaluate>().Grade = Scene5.EvaluateScore(gMiss[i]);
		Destroy(evaluate, 1f);

		gStopped++;
		if(gStopped == gSights.Length)
		{
			// The last grade shows for a second before the result.
			Invoke("EndGame", 1f);
		}
	}

	private void EndGame()
	{
		GameGrade.Record(SceneGlobal.CurScene, (int)((gMiss[0] + gMiss[1] + gMiss[2]) * 1000 / 3));
	}
}
