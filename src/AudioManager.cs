using UnityEngine;

/// <summary>
/// Plays the game's sounds: PlaySFX for one-off effects, PlaySFX2 for the pests' repeated sounds,
/// which StopSFX stops. Made on first use and kept across scene loads.
/// </summary>
public class AudioManager : MonoBehaviour {

	private static AudioManager gInstance;
	private AudioSource gSFX;
	private AudioSource gSFX2;

	public static AudioManager Instance {
		get {
			if(gInstance == null) {
				GameObject go = new GameObject("AudioManager");
				DontDestroyOnLoad(go);
				gInstance = go.AddComponent<AudioManager>();
				gInstance.gSFX = go.AddComponent<AudioSource>();
				gInstance.gSFX2 = go.AddComponent<AudioSource>();
			}
			return gInstance;
		}
	}

	public void PlaySFX(AudioClip clip, float delay) {
		gSFX.clip = clip;
		gSFX.PlayDelayed(delay);
	}

	public void PlaySFX2(AudioClip clip, float delay) {
		gSFX2.clip = clip;
		gSFX2.PlayDelayed(delay);
	}

	public void StopSFX() {
		gSFX2.Stop();
	}
}
