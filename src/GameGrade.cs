using UnityEngine;

/// <summary>
/// The result scenes: in "Grade" it hands the current stage to the grade bar, the score and the
/// rank before their Start, shows a new record and the coin reward, and takes the back button
/// home; in "FailTips" it hands the stage to the fail tips.
/// </summary>
public class GameGrade : MonoBehaviour {

	public static bool isNewRecode = false;
	public static int coinNum = 0;

	public ZkGameGrade gGameGrade;
	public ZkGradeUI gGradeUI;
	public ZkRank gRank;
	public GameObject gNewRecord;
	public UILabel gCoinLabel;

	public StateFailedTips gFailedTips;
	public ZkMainFailedScore gFailedScore;

	void Awake () {
		SceneEntity scene = SceneGlobal.CurScene;
		if(gFailedTips != null) {
			gFailedTips.Index = scene.Index;
			gFailedScore.GetScore = scene.OwnScore;
			gFailedScore.GoalScore = scene.GoalScore;
			gFailedScore.State = scene.Index;
			return;
		}
		gGameGrade.Scene = scene;
		gGameGrade.Grade = scene.EvaluateGrade(scene.OwnScore);
		gGradeUI.Score = scene.OwnScore;
		gRank.HighScore = scene.HighScore;
		gRank.OwnScore = scene.OwnScore;
		gRank.State = scene.Index;
		gNewRecord.SetActive(isNewRecode);
		gCoinLabel.text = "+" + coinNum;
		gCoinLabel.gameObject.SetActive(coinNum > 0);
		isNewRecode = false;
		coinNum = 0;
		ZkDc.Instance().ZkBack2MainMenu = MenuButtonDispatcher.Instance().OnReturnClicked;
	}

	// Records a finished run of a stage where lower is better, then opens the Grade scene.
	public static void Record(SceneEntity scene, int score) {
		scene.OwnScore = score;
		StoreLogic.PlayScene(scene.Index, score, scene.EvaluateGrade(score));
		// A best of 0 or less counts as none yet.
		if(scene.HighScore > score || scene.HighScore <= 0) {
			scene.HighScore = score;
			isNewRecode = true;
			DbData.SaveToDB(scene.Index, score, score, scene.EvaluateGrade(score));
		}
		Application.LoadLevel("Grade");
	}
}
