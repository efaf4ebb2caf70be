/*
 * Fills the level-intro screen for SceneGlobal.CurScene: the level picture, the stage tip, the
 * best grade reached shown on a slider, and the score needed for each grade from E to S. It also
 * saves the current level index to PlayerPrefs under returnState.
 */
using UnityEngine;

public class PlayLogic : MonoBehaviour {
	
	private SceneEntity gEntity;
	
	public GameObject gSnap;
	public GameObject gTips;
	
	public UILabel gLabelS;
	public UILabel gLabelA;
	public UILabel gLabelB;
	public UILabel gLabelC;
	public UILabel gLabelD;
	public UILabel gLabelE;
	
	public UISlider gUISlider;
	
	/// <summary>
	/// Read with the 1-based scene Index directly, so entry 0 only pads the array and Index 1 reads
	/// entry 1.
	/// </summary>
	private string[] gSnapNames = new string[] {
		"sprite_state_01",
		"sprite_state_01",
		"sprite_state_02",
		"sprite_state_03",
		"sprite_state_04",
		"sprite_state_05",
		"sprite_state_06",
		"sprite_state_07",
		"sprite_state_08",
		"sprite_state_09",
		"sprite_state_10",
		"sprite_state_11",
		"sprite_state_12",
	};
	
	private string[] gTipsNames = new string[] {
		"sprite_play_stage1",
		"sprite_play_stage2",
		"sprite_play_stage3",
		"sprite_play_stage4",
		"sprite_play_stage5",
		"sprite_play_stage6",
		"sprite_play_stage7",
		"sprite_play_stage8",
		"sprite_play_stage9",
		"sprite_play_stage10",
		"sprite_play_stage11",
		"sprite_play_stage12",
	};
	
	void Start () {
		
		gEntity = SceneGlobal.CurScene;
		
		gSnap.GetComponent<UISprite>().spriteName = gSnapNames[gEntity.Index];
		// Tip names have no padding, hence Index - 1: for example, Index 3 gives sprite_state_03
		// and sprite_play_stage3.
		gTips.GetComponent<UISprite>().spriteName = gTipsNames[gEntity.Index - 1];
		gUISlider.enabled = true;
		// A high score of 0 means the level has not been played yet, so grade 0 is shown without
		// calling EvaluateGrade.
		if(gEntity.HighScore == 0){
			grade = 0;
		}else{
			grade = gEntity.EvaluateGrade(gEntity.HighScore);
		}
		Debug.Log("gEntity.HighScore:"+gEntity.HighScore+"  grade:"+grade);
		// One sixth per grade: grade 3 gives 0.5, and grade 6 fills the slider.
		gUISlider.value = 0.16666667f*grade;
		
		ShowScore(gEntity.Index-1);
		
		PlayerPrefs.SetInt("returnState", gEntity.Index);
		
	}
	
	private int Index = 1;
	
	private int grade;
	
	/// <summary>
	/// The index argument is not used. Each label shows EvaluateValues for its grade, from 6 for S
	/// down to 1 for E.
	/// </summary>
	private void ShowScore(int index) {
		gLabelS.text = string.Empty + gEntity.EvaluateValues(6);
		gLabelA.text = string.Empty + gEntity.EvaluateValues(5);
		gLabelB.text = string.Empty + gEntity.EvaluateValues(4);
		gLabelC.text = string.Empty + gEntity.EvaluateValues(3);
		gLabelD.text = string.Empty + gEntity.EvaluateValues(2);
		gLabelE.text = string.Empty + gEntity.EvaluateValues(1);
	}
}
