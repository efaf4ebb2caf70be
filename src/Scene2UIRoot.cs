/*
 * Shows scores pushed by Scene2Dispatcher. SetScore is reassigned as the dispatcher's OnSetScore
 * every frame, so the label takes each string sent.
 */
using UnityEngine;

public class Scene2UIRoot : MonoBehaviour {
	public UILabel gUILabel;
	private string gScore;
	private Scene2Dispatcher gScene2Dispatcher;
	
	public string Score {
		get { return gScore; }
		set { gScore = value; }
	}
	
	void Start () {
		gScene2Dispatcher = Scene2Dispatcher.Instance();
	}
	
	void Update () {
		gScene2Dispatcher.OnSetScore = SetScore;
	}
	
	private void SetScore(string score) {
		gUILabel.text = score;
	}
}
