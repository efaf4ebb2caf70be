/*
 * On click, hides the banner ad and then loads the StateChoose scene.
 */
using UnityEngine;

public class OnBack2Main : MonoBehaviour {

	void OnClick() {
		AdManager.HideBanner();
        Application.LoadLevel("StateChoose");
	}
}
