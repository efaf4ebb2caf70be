/*
 * Shows the shared Scene4State score in gUILabel, rewriting the label text every frame.
 */
using UnityEngine;

public class ScoreBoardLogic : MonoBehaviour
{
	public UILabel gUILabel;
	
	private Scene4Dispatcher gS4Dispatcher;
	
	private int gScore;
	
	private void Start()
	{
	}
	
	
	private void ScoreIncrease()
	{
		Debug.Log("Score:  " + gScore);
		
		
	}
	
	private void Update()
	{
		gUILabel.text = string.Empty +  Scene4State.Instance.Score;
	}
	

}
