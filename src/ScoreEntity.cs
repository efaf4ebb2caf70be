/*
 * Plain holder pairing an integer score with a single-character grade.
 */
using UnityEngine;

public class ScoreEntity {

	public int Score;
	public char Grade;
}
