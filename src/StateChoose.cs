/*
 * Shows the grade table and best-score slider for the map chosen by the static state. State 0 is
 * scored upward, with grades from 6 to 45. States 1 and 2 are scored downward, from 1650 to 1300,
 * so their slider divides a threshold by the score.
 */
using UnityEngine;

public class StateChoose : MonoBehaviour {
	
	public UIPanel[] Sprites;
	public static int state = 0;
	public UILabel gE;
	public UILabel gD;
	public UILabel gC;
	public UILabel gB;
	public UILabel gA;
	public UILabel gS;
	
	public UISlider slider;
	private float score;
	private float S1 = 45;
	private float S2 = 1400;
	private float S3 = 1400;
	
	void Start () {
		Debug.Log("State :  " + state);
		Sprites[state].gameObject.SetActive(true);
		float playerScore1 = PlayerPrefs.GetFloat("scene1MaxScore");
		float playerScore2 = PlayerPrefs.GetFloat("scene2MaxScore");
		float playerScore3 = PlayerPrefs.GetFloat("scene3MaxScore");
		// A missing score in states 1 and 2 becomes 9999, so the slider shows 1400/9999, about
		// 0.14, rather than dividing by zero.
		if (state == 0) score = playerScore1==0 ? 0:playerScore1;
		if (state == 1) score = playerScore2==0 ? 9999:playerScore2;
		if (state == 2) score = playerScore3==0 ? 9999:playerScore3;
		
		if (state == 0){
			
			gE.text = "6";
			gD.text = "14";
			gC.text = "22";
			gB.text = "28";
			gA.text = "36";
			gS.text = "45";
			// A best of 22 gives 22/45, about 0.49; a best of 45 fills the slider.
			slider.value = score /S1;
		}
		
		if(state == 1){
			
			gE.text = "1650";
			gD.text = "1580";
			gC.text = "1510";
			gB.text = "1440";
			gA.text = "1370";
			gS.text = "1300";
			// Lower is better here: a best of 1400 gives 1, and 1650 gives about 0.85.
			slider.value = S2 /score;
		}
		
		if(state == 2){
			
			gE.text = "1650";
			gD.text = "1580";
			gC.text = "1510";
			gB.text = "1440";
			gA.text = "1370";
			gS.text = "1300";
			slider.value = S3 /score;
		}
	}
	
	void Update () {
		// Switching the slider off after the first frame leaves it showing the value set in Start.
		if(slider.enabled == true)
		{
			slider.enabled = false;
		}
	}
	
	
}
