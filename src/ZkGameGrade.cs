/*
 * Plays the grade result animation for one level. Start fills six labels with the scene's
 * EvaluateValues(6) down to (1) for S to E, and turns Grade into a target fill, so Scene and Grade
 * must be set before Start runs. Update raises the fill by 0.01 per frame up to that target,
 * driving a progress bar and a scrollbar, and ZkGameGradeShow shows the letter of the band the
 * fill is in. When the fill reaches the target, the letter sprite is hidden and that band's
 * animation object is shown.
 */
using UnityEngine;

public class ZkGameGrade : MonoBehaviour {

	// 距离文本
	public TextMesh gTextS;
	public TextMesh gTextA;
	public TextMesh gTextB;
	public TextMesh gTextC;
	public TextMesh gTextD;
	public TextMesh gTextE;
	
	public GameObject gSyr;
	
	// 游戏评级
	public tk2dUIProgressBar gProgress;
	public tk2dUIScrollbar gScrollbar;
	
	public tk2dSprite gGradeShow;
	
	public GameObject gAninS;
	public GameObject gAninA;
	public GameObject gAninB;
	public GameObject gAninC;
	public GameObject gAninD;
	public GameObject gAninE;
	
	// 游戏评级
	private int gGrade = 7;
	private int gScore = 100;
	
	private int gValueS;
	private int gValueA;
	private int gValueB;
	private int gValueC;
	private int gValueD;
	private int gValueE;
	
	private float gPerValue;
	
	private float gMaxGradeValue;
	private float gCurGradeValue;
	
	private SceneEntity gScene;
	
	public SceneEntity Scene
    {
        get { return gScene;}
        set { gScene = value; }
    }
	
	public int Grade
    {
        get { return gGrade;}
        set { gGrade = value; }
    }
	
	public  void initScores(){
		gTextS.text = string.Empty + gScene.EvaluateValues(6);
		gTextA.text = string.Empty + gScene.EvaluateValues(5);
		gTextB.text = string.Empty + gScene.EvaluateValues(4);
		gTextC.text = string.Empty + gScene.EvaluateValues(3);
		gTextD.text = string.Empty + gScene.EvaluateValues(2);
		gTextE.text = string.Empty + gScene.EvaluateValues(1);
	}
	
	public int Score
    {
        get { return gScore;}
        set { gScore = value; }
    }
	
	// Use this for initialization
	void Start () {
		initScores();
		// The bar is split into seven bands of 1/7; band k runs from k/7 up to (k+1)/7, and bands
		// 1 to 6 show E to S.
		gPerValue = (1.0f/7);
		
		// Ends just below the top of band Grade: Grade 5 gives 6/7 − 0.001 ≈ 0.856, inside band 5
		// (A), and Grade 6 gives 0.999, inside the S band.
		gMaxGradeValue = gPerValue * (Grade + 1) - 0.001f;
		
		Debug.Log("gPerValue = " + gPerValue + " , grade = " + Grade);
	}
	
	void ZkGameGradeShow(){
		
		if(gCurGradeValue >= gPerValue * 6){
			// Exact float equality works because Update clamps the fill to gMaxGradeValue itself.
			if(gCurGradeValue == gMaxGradeValue){
				gGradeShow.gameObject.SetActive(false);
				gAninS.SetActive(true);
				gSyr.SetActive(true);
			}else{
				if(gGrade != 7){
					gGradeShow.SetSprite("S");
				}
			}
		}else if(gCurGradeValue >= gPerValue * 5){
			if(gCurGradeValue == gMaxGradeValue){
				gGradeShow.gameObject.SetActive(false);
				gAninA.SetActive(true);
			}else{
				if(gGrade != 6){
					gGradeShow.SetSprite("A");
				}
			}
		}else if(gCurGradeValue >= gPerValue * 4){
			if(gCurGradeValue == gMaxGradeValue){
				gGradeShow.gameObject.SetActive(false);
				gAninB.SetActive(true);
			}else{
				if(gGrade != 5){
					gGradeShow.SetSprite("B");
				}
			}
		}else if(gCurGradeValue >= gPerValue * 3){
			if(gCurGradeValue == gMaxGradeValue){
				gGradeShow.gameObject.SetActive(false);
				gAninC.SetActive(true);
			}else{
				if(gGrade != 4){
					gGradeShow.SetSprite("C");
				}
			}
		}else if(gCurGradeValue >= gPerValue * 2){
			if(gCurGradeValue == gMaxGradeValue){
				gGradeShow.gameObject.SetActive(false);
				gAninD.SetActive(true);
			}else{
				if(gGrade != 3){
					gGradeShow.SetSprite("D");
				}
			}
		}else if(gCurGradeValue >= gPerValue){
			if(gCurGradeValue == gMaxGradeValue){
				gGradeShow.gameObject.SetActive(false);
				gAninE.SetActive(true);
			}else{
				if(gGrade != 2){
					gGradeShow.SetSprite("E");
				}
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		if(gCurGradeValue < gMaxGradeValue){
			// The step is per frame, so the speed follows the frame rate; for Grade 5 the target
			// is reached on frame 86.
			gCurGradeValue += 0.01f;
			if(gCurGradeValue > gMaxGradeValue){
				gCurGradeValue = gMaxGradeValue;
			}
			if(gCurGradeValue == 1.0f){
				gSyr.SetActive(true);
			}
			gProgress.Value = gCurGradeValue;
			gScrollbar.Value = gCurGradeValue;
			
			ZkGameGradeShow();
		}
	}
}
