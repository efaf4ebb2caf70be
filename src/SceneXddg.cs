/// <summary>
/// Stage 3, the pests: a round's time grades 1 to 4 (ZkEvaluate); the stage score is the average in ms, lower is better.
/// </summary>
public class SceneXddg {

	public static int[] gScores = {3300, 3000, 2700, 2400, 2100, 1800, 1500};

	public static int EvaluateValues(int index) {
		return gScores[index];
	}

	public static int EvaluateScore(float time) {
		return SceneGrade.Reaction(time, 1.2f, 1.4f, 1.6f);
	}

	public static int EvaluateGrade(int time) {
		return SceneGrade.Lower(gScores, time);
	}
}
