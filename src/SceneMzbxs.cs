/// <summary>
/// Static scoring tables that map an elapsed time to a score from 1 to 4 and a total to a grade
/// from 0 to 6, using gScores as the grade thresholds.
/// </summary>
public class SceneMzbxs {
	
	public static int[] gScores = {30,40,50,60,70,80,90};
	
	public static int EvaluateValues(int index) {
		return gScores[index];
	}
	
	/*评估该场景得分*/
	public static int EvaluateScore(float time) {
		
		// Thresholds are inclusive: 0.6 gives 1, 0.8 gives 2, and anything above 1.5 gives 4.
		if(time <= 0.6f) {
			return 1;
		}else if(time <= 1.0f) {
			return 2;
		}else if(time <= 1.5f) {
			return 3;
		}else {
			return 4;
		}
	}
	
	/*评估该场景分数评级*/
	public static int EvaluateGrade(int time) {
		
		 // Checked from the highest threshold down, so 65 fails 90, 80 and 70, then meets 60 and
		 // returns 3.
		 if(time >= gScores[6]) {
			return 6;
		}else if(time >= gScores[5]) {
			return 5;
		}else if(time >= gScores[4]) {
			return 4;
		}else if(time >= gScores[3]) {
			return 3;
		}else if(time >= gScores[2]) {
			return 2;
		}else if(time >= gScores[1]) {
			return 1;
		}else {
			return 0;
		}		
	}		
}
