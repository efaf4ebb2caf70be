/*
 * Subscribes to the dispatcher's score event on Start. Each event increments a shared score and
 * shows it on the label.
 */
using UnityEngine;

public class UILogic : MonoBehaviour {
	public GameObject gUILabel;
	
	/// <summary>
	/// Static, so the count carries over when this component is recreated, because nothing here
	/// resets it.
	/// </summary>
	public static int score = 0;   //分数的初始值
	
	private MzbxsDispatcher gMzbxsDispatcher;
	
	void Start() {
		gMzbxsDispatcher = MzbxsDispatcher.Instance();
		gMzbxsDispatcher.OnScoreIncrease = ScoreIncrease;
	}
	
	//当玩家获得分数的时候，刷新玩家分数，并更新UI显示
	private void ScoreIncrease() {
		score++;
		gUILabel.GetComponent<UILabel>().text = string.Empty + score;
	}
	
}
