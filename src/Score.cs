/*
 * Writes Time.time, the seconds since the game started, into this object's UILabel every frame.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
		gameObject.GetComponent<UILabel>().text = string.Empty + Time.time;
	}
}
