/// <summary>
/// Rules shared by the stage scoring classes; gScores[1] is E and gScores[6] is S.
/// </summary>
public class SceneGrade {

	// Higher is better: the best grade whose value is reached, else 0.
	public static int Higher(int[] gScores, int score) {
		for(int g = 6; g >= 1; g --) {
			if(score >= gScores[g]) return g;
		}
		return 0;
	}

	// Lower is better: the best grade whose value is not passed, else 0.
	public static int Lower(int[] gScores, int score) {
		for(int g = 6; g >= 1; g --) {
			if(score <= gScores[g]) return g;
		}
		return 0;
	}

	// One reaction in seconds: 1 (best) to 4 (bad).
	public static int Reaction(float time, float best, float good, float general) {
		if(time <= best) return 1;
		if(time <= good) return 2;
		if(time <= general) return 3;
		return 4;
	}
}
