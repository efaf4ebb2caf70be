/*
 * Button handler that loads the Store scene when clicked.
 */
using UnityEngine;

public class OnStoreClicked : MonoBehaviour {

	void OnClick() {
	        Application.LoadLevel("Store");
	}
}
