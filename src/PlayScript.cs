/*
 * Loads the scene whose name is set in LevelName whenever LoadLevel is called.
 */
using UnityEngine;

public class PlayScript : MonoBehaviour {
		
		public string LevelName;
	
	
	public void LoadLevel() {
		Application.LoadLevel(LevelName);
	}
	
	void Start () {
	}
	
	void Update () {
	}
}
