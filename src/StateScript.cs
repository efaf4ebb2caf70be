using UnityEngine;

/// <summary>
/// Only logs the level name; no scene is loaded.
/// </summary>
public class StateScript : MonoBehaviour {

	public GameObject Item ;
	public string LevelName;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void LoadLevel() {
		Debug.Log("Level : " + LevelName);
	}
}
