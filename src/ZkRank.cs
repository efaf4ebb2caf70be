/*
 * Rank panel. The scores and the 1-based State must be set through the properties before Start,
 * which writes the scores to the labels and picks the level sprite. RankRestart hands off to
 * MenuButtonDispatcher.
 */
using UnityEngine;

public class ZkRank : MonoBehaviour {
	public UILabel gHighScoreLabel;
	public UILabel gOwnScoreLabel;
	
	public UISprite gSprite;
	private MenuButtonDispatcher gMenuButtonDispatcher;
	
	private float gHighScore;
	private float gOwnScore;
	private string gNickname;
	private int gState;
	
	private string[] spriteName = new string[] {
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
	
	public float HighScore {
		get { return gHighScore; }
		set { gHighScore = value; }
	}
	
	public float OwnScore {
		get { return gOwnScore; }
		set { gOwnScore = value; }
	}
	
	public string Nickname {
		get { return gNickname; }
		set { gNickname = value; }
	}
	
	public int State {
		get { return gState; }
		set { gState = value; }
	}
	
	void Start() {		
		gMenuButtonDispatcher = MenuButtonDispatcher.Instance();
		
		gHighScoreLabel.text = string.Empty + gHighScore;
		gOwnScoreLabel.text = string.Empty + gOwnScore;
		
		// State 1 reads sprite_state_01; unlike PlayLogic's array, this one has no padding entry.
		gSprite.spriteName = spriteName[gState-1];
	}
	
	public void RankRestart() {
		gMenuButtonDispatcher.OnRestartClicked();
	}
}
