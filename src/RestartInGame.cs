using UnityEngine;

/// <summary>
/// The in-game root (Prefab/Common/RestartRoot): its PauseButton stops time and opens PausePage.
/// isStore marks that the Store was entered from a game.
/// </summary>
public class RestartInGame : MonoBehaviour {

	public static bool isStore = false;

	public GameObject gPausePage;
	public UIButton gPauseButton;

	void GamePause() {
		Time.timeScale = 0;
		gPauseButton.enabled = false;
		Instantiate(gPausePage);
	}
}
