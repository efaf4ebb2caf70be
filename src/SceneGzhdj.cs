/// <summary>
/// Stage 10: average reaction in ms, lower is better (its game is not in this version).
/// </summary>
public class SceneGzhdj {

	public static int[] gScores = {1720, 1650, 1580, 1510, 1440, 1370, 1300};

	public static int EvaluateValues(int index) {
		return gScores[index];
	}

	public static int EvaluateScore(float time) {
		return SceneGrade.Reaction(time, 0.6f, 1.0f, 1.5f);
	}

	public static int EvaluateGrade(int time) {
		return SceneGrade.Lower(gScores, time);
	}
}
