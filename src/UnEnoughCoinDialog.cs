/*
 * Sets RestartInGame.isStore while the dialog is up. No clears the flag and closes the dialog; Yes
 * opens the Store scene.
 */
using UnityEngine;

public class UnEnoughCoinDialog : MonoBehaviour {
	void Start () {
		RestartInGame.isStore = true;
	}
	
	void Update () {
	}
	
	public void ClickNo()
	{
		RestartInGame.isStore = false;
		Destroy(this.gameObject);
	}
	public void clickYes()
	{
		Application.LoadLevel ("Store");
	}
}
