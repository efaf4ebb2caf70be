using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads; a copy is made each time a scene containing it
/// loads.
/// </summary>
public class PicDonDes : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//不被删除
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
