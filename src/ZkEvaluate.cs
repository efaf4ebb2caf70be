/*
 * Shows one round's rating. The game logic sets Grade just after instantiation, and Start uses it
 * to activate one of four result objects, 1 best to 4 bad. When PrefsUtils reports audio on, Start
 * also plays the matching clip through the AudioManager singleton. The default -1, or any value
 * outside 1 to 4, shows and plays nothing.
 */
using UnityEngine;

public class ZkEvaluate : MonoBehaviour
{
    public GameObject gBest;
    public GameObject gGood;
    public GameObject gGeneral;
    public GameObject gBad;
    public AudioClip best;
    public AudioClip good;
    public AudioClip general;
    public AudioClip bad;
    private AudioManager gAudioManager;
    private int gGrade = -1;

    public int Grade
    {
        get
        {
            return gGrade;
        }
        set
        {
            gGrade = value;
        }
    }

    private int FinalGrade()
    {
        return 0;
    }

	// Use this for initialization
	void Start ()
    {
        gAudioManager = AudioManager.Instance;
        if(Grade == 1)
        {
            gBest.SetActive(true);
            // The sound preference is read at each showing, so a change applies from the next
            // rating.
            if (PrefsUtils.IsPlayAudio())
            {
                gAudioManager.PlaySFX(best, 0);
            }
            
        }
        else if(Grade == 2)
        {
            gGood.SetActive(true);
            if (PrefsUtils.IsPlayAudio())
            {
                gAudioManager.PlaySFX(good, 0);
            }
        }
        else if(Grade == 3)
        {
            gGeneral.SetActive(true);
            if (PrefsUtils.IsPlayAudio())
            {
                gAudioManager.PlaySFX(general, 0);
            }
        } else if (Grade == 4)
        {
            gBad.SetActive(true);
            if (PrefsUtils.IsPlayAudio())
            {
                gAudioManager.PlaySFX(bad, 0);
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
