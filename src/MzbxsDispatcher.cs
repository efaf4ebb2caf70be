/*
 * Holds one score-increase callback for the Mzbxs stage; Instance finds the scene's dispatcher
 * once and caches it, and setting the handler replaces any earlier one instead of adding to it.
 */
using UnityEngine;

/// <summary>
/// Hub for the Mzbxs stage's score increase.
/// </summary>
public class MzbxsDispatcher : MonoBehaviour {

	private static MzbxsDispatcher gInstance = null;

	private OnScoreIncreaseDelegate gOnScoreIncreaseHandler;
	public delegate void OnScoreIncreaseDelegate();

	public static MzbxsDispatcher Instance() {
		if(gInstance == null) {
			gInstance = FindObjectOfType(typeof(MzbxsDispatcher)) as MzbxsDispatcher;
		}
		return gInstance;
	}

	public OnScoreIncreaseDelegate OnScoreIncrease {
		get { return gOnScoreIncreaseHandler; }
		set { gOnScoreIncreaseHandler = value; }
	}
}
