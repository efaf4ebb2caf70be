/// <summary>
/// Stage 6: the time per launched coin in ms, lower is better; a coin's time in seconds grades 1 to 4.
/// </summary>
public class Scene6 {

	public static int[] gScores = {600, 500, 420, 360, 300, 250, 200};

	public static int EvaluateValues(int index) {
		return gScores[index];
	}

	public static int EvaluateScore(float time) {
		return SceneGrade.Reaction(time, 0.25f, 0.35f, 0.5f);
	}

	public static int EvaluateGrade(int time) {
		return SceneGrade.Lower(gScores, time);
	}
}
