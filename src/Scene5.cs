using UnityEngine;

public class Scene5
{
	
	/// <summary>
	/// Gets or sets the Score Value.
	/// </summary>
	/// <value>The values.</value>
	public static int[] gScores = new int[] { 
		
		1050,
		900,
		750,
		600 ,
		450 ,
		300 ,
		150
	
	};
	
	/// <summary>
	/// Evaluates the values.
	/// </summary>
	/// <returns>The values.</returns>
	/// <param name="index">Index.</param>
	public static int EvaluateValues(int index)
	{
		return gScores[index];
	}
	
	/// <summary>
	/// Evaluates the score.
	/// </summary>
	/// <returns>The score.</returns>
	/// <param name="dist">Dist.</param>
	public static int EvaluateScore(float dist)
	{
		// A distance over 1.05 scores 0; for example 0.3 scores 2.
		if(dist <= 0.15f) return 1;
		else if(dist <= 0.45f) return 2;
		else if(dist <= 0.75f) return 3;
		else if(dist <= 1.05f) return 4;
		else return 0;
	}
	
	/// <summary>
	/// 评估等级
	/// </summary>
	/// <returns>The grade.</returns>
	/// <param name="score">Score.</param>
	public static int EvaluateGrade(int score)
	{
		// For example 400 is not at most 300 but is at most 450, so it gives grade 4; anything
		// above 900 gives 0.
		if(score <= gScores[6]) return 6;
		else if(score <= gScores[5]) return 5;
		else if(score <= gScores[4]) return 4;
		else if(score <= gScores[3]) return 3;
		else if(score <= gScores[2]) return 2;
		else if(score <= gScores[1]) return 1;
		else return 0;
	}
}
