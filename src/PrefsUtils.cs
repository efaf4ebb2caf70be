using UnityEngine;

public class PrefsUtils {

	// The sound setting: on unless "PlayAudio" is set to 0.
	public static bool IsPlayAudio() {
		return PlayerPrefs.GetInt("PlayAudio", 1) == 1;
	}
}
