/*
 * Acts as a scoring gate: when the fish passes through, it adds a point, plays the pass sound if
 * audio is on, and destroys itself so it scores only once.
 */
using UnityEngine;

public class ScoreTrigger : MonoBehaviour
{
	
	private Scene4Dispatcher gS4Dispatcher;
	
	
	public AudioClip pass;
	
	
	private AudioManager gAudioManager;
	
	
	protected void Awake()
	{
		gS4Dispatcher = Scene4Dispatcher.Instance();
		
		
		gAudioManager = AudioManager.Instance;
	}
	
	private void OnTriggerEnter(Collider collision)
	{
		
		if("Fish(Clone)".Equals(collision.gameObject.name))
		{
			
			Scene4State.Instance.Score ++;
			if(PrefsUtils.IsPlayAudio())
			{
				gAudioManager.PlaySFX(pass, 0f);
			}
			Destroy(gameObject);
		}
		
		
		
		
	}
}
