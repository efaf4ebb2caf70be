/*
 * Button handler that returns to the Logo scene when clicked.
 */
using UnityEngine;

public class Back2Logo : MonoBehaviour {

	void Start () {
	
	}
	
	void OnClick() {
		Application.LoadLevel("Logo");
	}
}
