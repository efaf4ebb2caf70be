/*
 * Runs a seven-round timed game. Start registers this component's methods in ZkDc's Aticle3
 * callback slots, shows a ready prefab, and after 2.4 s fires ZkDc.StartGameHandler for round one.
 * Other components call the start-timing and end-timing slots. Each end adds the round time to a
 * running total and, 0.5 s later, shows a per-round rating. After a further 1 s it starts the next
 * round or, after round seven, stores the average in milliseconds, records a lower best, and loads
 * the Grade level. A press-out marks the run lost, which halts rating, and loads FailTips after
 * 2.5 s.
 */
using UnityEngine;
using System.Collections;

public class ZkAticle3GameLogic : MonoBehaviour
{
    public GameObject gReadyGo;
    public GameObject gEvaluate;
    public GameObject gKillButton;
    public GameObject gOut;

    private GameObject gReadyGoClone;
    private GameObject gEvaluateClone;
    private GameObject gKillPageClone;

    private ZkDc gDc;
    private SceneEntity gScene;

    private float gRecordTime = 0f;
    private int gProgress = 0;
    private float gUseTime = 0;
    private float gUseTotalTime = 0;
    private bool gIsTiming = false;
    /** 游戏进度总数 */
    private int gMaxProgress = 7;

    private bool isGameLose = false;

    private int totalMs;
    private float maxScore;


    void Start ()
    {
        gScene = SceneGlobal.CurScene;
        gDc = ZkDc.Instance();
        gDc.Aticle3StartTimingHandler = ZkAticle3StartTiming;
        gDc.Aticle3EndTimingHandler = ZkAticle3EndTiming;
        gDc.Aticle3PressOutHandler = ZkAticle3PressOut;
        gDc.Aticle3StartGameHandler = ZkAticle3ReadyStart;

        Object.Instantiate(Resources.Load("Prefab/Common/RestartRoot"));
        ZkAticle3ReadyStart();
    }
    
    void Update ()
    {
        if(gKillPageClone != null)
        {
            if(gIsTiming)
            {
                // Sends the running milliseconds each frame, e.g. 1.25 s elapsed gives 1250. The
                // Aticle3ShowTimeHandler slot must already hold a handler or the call throws;
                // ZkKillButton fills it in its Start.
                gDc.Aticle3ShowTimeHandler((int)((Time.time - gRecordTime) * 1000));
            }
        }
    }

    /** 评比 */
    private void ZkAticle3Evaluate()
    {
        if (!isGameLose)
        {
            gEvaluateClone = Instantiate(gEvaluate) as GameObject;
            // Rates only this round's seconds, not the total. The rating must be set before the
            // clone's Start runs.
            gEvaluateClone.GetComponent<ZkEvaluate>().Grade = gScene.EvaluateScore(gUseTime);

            // Not reached once the run is lost, so no further round starts and FailTips takes
            // over.
            Invoke("ZkAticle3NextStep", 1);
        }
    }
    
    /** 总 评比 */    
    private void ZkBigAticle3Evaluate()
    {
        // Average per round in milliseconds, truncated. For example, a total of 8.4 s gives 8.4 *
        // 1000 / 7 = 1200.
        totalMs = (int)(gUseTotalTime * 1000 / gMaxProgress);
        gScene.OwnScore = totalMs;
        maxScore = gScene.HighScore;

        // Reported on every finished run, before the record check.
        StoreLogic.PlayScene(gScene.Index, gScene.OwnScore, gScene.EvaluateGrade(gScene.OwnScore));

        // Lower is better. A stored best of 0 or less is always replaced, so a blank record takes
        // the first result.
        if ((maxScore > totalMs)||(maxScore <= 0))
        {
            gScene.HighScore = totalMs;
            GameGrade.isNewRecode = true;
            maxScore = totalMs;
            DbData.SaveToDB(gScene.Index, gScene.HighScore, gScene.OwnScore, gScene.EvaluateGrade(gScene.HighScore));
        }
        Grade();
    }

    IEnumerator LoadGrade()
    {
        async = Application.LoadLevelAsync("Grade");
        yield return async;
    }

    void Grade()
    {
        StartCoroutine(LoadGrade());
    }

    private AsyncOperation async;


    /** 一个评比结束*/
    private void ZkAticle3NextStep()
    {
        if (gEvaluateClone != null)
        {
            Destroy(gEvaluateClone);
            gEvaluateClone = null;
        }

        // gProgress counts rounds already started, so it is 7 after the last one.
        if (gProgress < gMaxProgress)
        {
            ZkAticle3StartGame();
        }
        else
        {
            ZkBigAticle3Evaluate();
        }
    }

    private void ZkAticle3ReadyStart()
    {
        // Created once per component life; restarts reuse the existing page.
        if (gKillPageClone == null)
        {
            gKillPageClone = Instantiate(gKillButton) as GameObject;
        }
        
        // A restart clears the total, the round count, the lose flag and the old run's pending
        // grading and FailTips load, so the old run does not carry over.
        gUseTotalTime = 0;
        isGameLose = false;
        CancelInvoke();

        gProgress = 0;
        gReadyGoClone = Instantiate(gReadyGo) as GameObject;
        // Holds the ready prefab on screen for 2.4 s before the first round fires.
        Invoke("ZkAticle3ReadyEnd", 2.4f);
    }

    private void ZkAticle3ReadyEnd()
    {
        Destroy(gReadyGoClone);
        ZkAticle3StartGame();
    }

    private void ZkAticle3StartGame()
    {
        // Incremented before firing, so the count already includes the round being started.
        gProgress++;
        gDc.StartGameHandler();
    }

    private void ZkAticle3StartTiming()
    {
        gRecordTime = Time.time;
        gIsTiming = true;
    }
    
    private void ZkAticle3EndTiming()
    {
        gIsTiming = false;
        // Seconds since the latest ZkAticle3StartTiming. If that call never happened, gRecordTime
        // keeps its old or zero value.
        gUseTime = Time.time - gRecordTime;
        gUseTotalTime += gUseTime;
        Invoke("ZkAticle3Evaluate", 0.5f);
    }
    
    private void ZkAticle3PressOut()
    {
        // Blocks the pending ZkAticle3Evaluate from rating or advancing.
        isGameLose = true;
        Instantiate(gOut);
        Invoke("FailedTips", 2.5f);
    }

    void FailedTips()
    {
        Application.LoadLevel("FailTips");
    }
}
