/*
 * Counts the score label up from zero to Score, and forwards the game-over button actions to ZkDc
 * according to State.
 */
using UnityEngine;

public class ZkGradeUI : MonoBehaviour {

	public UILabel gLableScore;
	
	public UIPanel gGameOver;
	
	private ZkDc gDc;
	
	private int gState;
	
	public int State
    {
        get { return gState;}
        set { gState = value; }
    }
	
	private float gCurScore;
	private float gPerScore;
	
	private int gScore = 10;
	
	public int Score{
		set{
			gScore = value;
		}
	}

	// Use this for initialization
	void Start () {
		gDc = ZkDc.Instance();
		// Score must be set before Start; the count takes 100 ticks every 0.02 s, so Score 250
		// rises by 2.5 per tick and finishes after about 2 s.
		gPerScore = gScore / 100.0f;
        InvokeRepeating("ZkGradeUIScore",0.1f,0.02f);
	}
	
	public void ShowButtons(bool flag){
		gGameOver.gameObject.SetActive(flag);
	}
	
	void ZkGradeUIScore(){
		gCurScore += gPerScore;
		if(gCurScore > 9999){
			gCurScore = 9999;
		}
		if(gCurScore >= gScore){
			gCurScore = gScore;
			CancelInvoke("ZkGradeUIScore");
		}
		gLableScore.text = string.Empty + (int)gCurScore;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void ZkGameResume(){
		Debug.Log("State:    " + gState);
		// State picks the ZkDc handler; 1 and any other value do nothing.
		if(gState == 3){
			gDc.Aticle3StartGameHandler();
		}else if(gState == 2){
			gDc.ZkP2StartGame();
		}else if(gState == 1){
		}
	}
	
	void ZkBack2MainMenu(){
		gDc.ZkBack2MainMenu();
	}
}
