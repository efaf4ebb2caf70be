/*
 * Runs the pause panel. Each frame, Update tests the last left-press position, converted to world
 * space, against three fixed button rectangles. It then runs continue, replay or go-home. Continue
 * restores time, plays the panel's scale tween and destroys the panel after 0.2 s. Replay spends
 * coins through StoreLogic.Replay, then either restarts after a short coin tip or shows the
 * not-enough-coins dialog. Home hands off to MenuButtonDispatcher. isClicked and isPlayClip start
 * true and the first action clears them, so one panel fires at most one action and one click
 * sound.
 */
using UnityEngine;

public class PausePage : MonoBehaviour
{

    /// <summary>
    /// Its TweenScale is switched on when the game continues.
    /// </summary>
    public GameObject gObjectPoint;
    public AudioClip buttonClip;//按钮音效
    public GameObject gCoinDecide1;
    public UIButton AgainButton;
    public UIButton HomeButton;
    public UIButton ContinueButton;
    private GameObject gCoinUnenoughDialogClone;
    private GameObject gCoinUnenoughDialog;

    private bool isPlayClip = true;
    private bool isClicked = true;//是否按压过按钮
    /// <summary>
    /// Guards GameAgain so one panel calls StoreLogic.Replay only once; it is never set back, so a
    /// later press on this panel does nothing.
    /// </summary>
    private bool flag = true;
    private AudioManager gAudioManager;
    private MenuButtonDispatcher gMenuButtonDispatcher;
    /// <summary>
    /// Last left-press in world coordinates. It is kept between frames, so the region tests below
    /// keep matching it until a new press lands elsewhere.
    /// </summary>
    private Vector3 mouseDownPosition;
    void Start()
    {
        gAudioManager = AudioManager.Instance;
        gMenuButtonDispatcher = MenuButtonDispatcher.Instance();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            mouseDownPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        }

        // Continue region: x in (1.5, 2.6), y in (-2.8, -1.8). The PauseButton is enabled here at
        // once and again 0.2 s later by GameContinue's invoke.
        if (mouseDownPosition.x > 1.5f && mouseDownPosition.x < 2.6f && mouseDownPosition.y > -2.8f && mouseDownPosition.y < -1.8f && isClicked)
        {
            GameContinue();
            GameObject pausedButton = GameObject.Find("PauseButton");
            pausedButton.GetComponent<UIButton>().enabled = true;
            if (PrefsUtils.IsPlayAudio() && isPlayClip)
            {
                gAudioManager.PlaySFX(buttonClip, 0);
                isPlayClip = false;
            }
            isClicked = false;
        }

        // Replay region, the mirror of continue on the left: x in (-2.6, -1.5).
        if (mouseDownPosition.x > -2.6f && mouseDownPosition.x < -1.5f && mouseDownPosition.y > -2.8f && mouseDownPosition.y < -1.8f && isClicked)
        {
            GameAgain();
            if (PrefsUtils.IsPlayAudio() && isPlayClip)
            {
                gAudioManager.PlaySFX(buttonClip, 0);
                isPlayClip = false;
            }
            isClicked = false;
        }

        // Centred home region, x in (-0.6, 0.6). isClicked is cleared here even when no action
        // runs.
        if (mouseDownPosition.x > -0.6f && mouseDownPosition.x < 0.6f && mouseDownPosition.y > -2.8f && mouseDownPosition.y < -1.8f)
        {
            if (isClicked)
            {
                GoHome();
                if (PrefsUtils.IsPlayAudio() && isPlayClip)
                {
                    gAudioManager.PlaySFX(buttonClip, 0);
                    isPlayClip = false;
                }
            }
            isClicked = false;
        }
    }

    public void GameContinue()
    {
        // Time must run again first: Invoke counts scaled time and would not fire while timeScale
        // is 0.
        Time.timeScale = 1;
        gObjectPoint.GetComponent<TweenScale>().enabled = true;
        Invoke("PauseButtonEnable", 0.2f);
        Destroy(this.gameObject, 0.2f);
    }

    void PauseButtonEnable()
    {
        GameObject pausedButton = GameObject.Find("PauseButton");
        pausedButton.GetComponent<UIButton>().enabled = true;
    }

    public void GoHome()
    {
        Debug.Log("goHome");
        Time.timeScale = 1;

        gMenuButtonDispatcher.OnReturnClicked();
        Destroy(this.gameObject, 0.2f);
        System.GC.Collect();
    }

    public void GameAgain() {
		if(flag){
			flag = false;
        string choice = StoreLogic.Replay();
		
        // Replay returns a status string, and only this exact message counts as a paid replay.
        if ("购买成功".Equals(choice))
        {
            GameObject tmpObject = Instantiate(gCoinDecide1) as GameObject;
            Destroy(tmpObject, 1.0F);
            // Resumes time so the 1.2 s invoke can run; the coin tip, destroyed at 1.0 s, is gone
            // before the restart.
            Time.timeScale = 1;
            Invoke("RestartGame", 1.2f);
        }
        else
        {
            gCoinUnenoughDialog = Resources.Load("Prefab/Dialog/UnEnoughCoinDialog") as GameObject;
            Debug.Log("playAgain FAILED");
            gCoinUnenoughDialogClone = Instantiate(gCoinUnenoughDialog) as GameObject;
            // Called now: this panel is destroyed in the same frame, so invokes would never run.
            PauseButtonEnable();
            // Freezes time again so the game stays paused behind the dialog once this panel is
            // removed.
            Pause();
            Destroy(this.gameObject);
        }
		}
    }

    void RestartGame()
    {
        System.GC.Collect();
        gMenuButtonDispatcher.OnRestartClicked();
        Destroy(this.gameObject, 0.2f);
    }

    void Pause()
    {
        Time.timeScale = 0;
    }
}
