using UnityEngine;

/// <summary>
/// The in-game root (Prefab/Common/RestartRoot): its PauseButton stops time and opens PausePage.
/// isStore marks that the Store was entered from a game.
/// </summary>
public class RestartInGame : MonoBehaviour {

	public static bool isStore = false;

	public GameObject gPausePage;
	public UIButton gPauseButton;

	void Start() {
		// Back in a game from the Store that the not-enough-coins dialog opened: time runs again.
		if(isStore) {
			isStore = false;
			Time.timeScale = 1;
		}
	}

	void GamePause() {
		Time.timeScale = 0;
		gPauseButton.enabled = false;
		Instantiate(gPausePage);
	}
}
