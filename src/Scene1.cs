/// <summary>
/// Stage 2: a count, higher is better (E 6 to S 45).
/// </summary>
public class Scene1 {

	public static int[] gScores = {0, 6, 14, 22, 28, 36, 45};

	public static int EvaluateValues(int index) {
		return gScores[index];
	}

	public static int EvaluateScore(float time) {
		return SceneGrade.Reaction(time, 0.6f, 1.0f, 1.5f);
	}

	public static int EvaluateGrade(int time) {
		return SceneGrade.Higher(gScores, time);
	}
}
