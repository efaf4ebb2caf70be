/*
 * Static scoring tables: EvaluateScore turns a time into 1 to 4 points, and EvaluateGrade turns a
 * total into a grade from 0 to 6 using gScores.
 */
using UnityEngine;

public class Scene4
{

	public static int [] gScores = new int[]{ 5, 8, 10, 12, 14, 16, 18 };

	/// <summary>
	/// Evaluates the values.
	/// </summary>
	/// <returns>The values.</returns>
	/// <param name="index">Index.</param>
	public static int EvaluateValues(int index)
	{
		return gScores[index];
	}

	public static int EvaluateScore(float time)
	{
		
		if(time <= 1.2f) return 1;
		else if(time <= 1.4f) return 2;
		else if(time <= 1.6f) return 3;else 
		return 4;
	}

	public static int EvaluateGrade(int time)
	{
		// Example: a total of 13 fails 18, 16 and 14 but meets 12, so the grade is 3; any total
		// under 8 gets grade 0.
		if(time >= gScores[6]) return 6;
		else if(time >= gScores[5]) return 5;
		else if(time >= gScores[4]) return 4;
		else if(time >= gScores[3]) return 3;
		else if(time >= gScores[2]) return 2;
		else if(time >= gScores[1]) return 1;
		else return 0;
	}
}
