using UnityEngine;

/// <summary>
/// Has no behaviour; the timer text is set by Scene6Timer.
/// </summary>
public class Scene6ShowTime : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
