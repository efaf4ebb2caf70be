/*
 * Blinks between two sprites and shows the map icon and the saved best score for a 0-based State,
 * which must be set before Start.
 */
using UnityEngine;

public class ZkTopBgAnim : MonoBehaviour {
	public GameObject sprite0;
	public GameObject sprite1;
	
	public UILabel gUILabel;
	public UISprite gUIIcon;
	
	private float timer;
	
	private float gHighScore;
	private int gState;
	
	private string[] iconNames = new string[] {
		"zk_sa_ui_map_0",
		"zk_sa_ui_map_1",
		"zk_sa_ui_map_2",
		"zk_sa_ui_map_3",
	};
	
	public float HighScore {
		get { return gHighScore; }
		set { gHighScore = value; }
	}
	
	public int State {
		get { return gState; }
		set { gState = value; }
	}
	
	private bool flag = true;
	
	void Start() {
		timer = Time.time;
		
		gUIIcon.spriteName = iconNames[gState];
		
		if(gState == 0)
		{
			// Only states 0 to 2 set the label; state 3 has an icon but keeps the label's existing
			// text.
			gUILabel.text = PlayerPrefs.GetInt("scene1MaxScore").ToString();
		}
		if(gState == 1)
		{			
			gUILabel.text = PlayerPrefs.GetInt("scene2MaxScore").ToString();
		}
		if(gState == 2)
		{
			gUILabel.text = PlayerPrefs.GetInt("scene3MaxScore").ToString();
		}
	}
	
	void Update () {
		
		// Trace: 0.1 s after the last reset sprite0 shows, and after 0.2 s sprite1 shows and the
		// timer resets, so each sprite stays up about 0.1 s.
		if(timer + 0.1f < Time.time){
			sprite0.SetActive(true);
			sprite1.SetActive(false);
		}
		
		if(timer + 0.2f < Time.time){
			sprite0.SetActive(false);
			sprite1.SetActive(true);
			timer = Time.time;
		}
	}
}
