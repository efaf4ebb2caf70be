/*
 * Backs the in-game page. Each of the three button methods forwards a click to ZkDc's
 * KillPestsHandler, and Start registers ZkKillPageShowTime so the game logic can write the running
 * millisecond count into gTextTime every frame of a timed round.
 */
using UnityEngine;

public class ZkKillButton : MonoBehaviour
{
    public UILabel gTextTime;

    private ZkDc gZkDc;
    private int gUseTimeNum;


    private void ZkKillButton1()
    {
        Debug.Log("ZkKillButton1 onclik");
        // Throws if the KillPestsHandler slot holds no handler yet.
        gZkDc.KillPestsHandler();
    }

    private void ZkKillButton2()
    {
        Debug.Log("ZkKillButton2 onclik");
        gZkDc.KillPestsHandler();
    }

    private void ZkKillButton3()
    {
        Debug.Log("ZkKillButton3 onclik");
        gZkDc.KillPestsHandler();
    }

    private void ZkKillPageShowProgress(int progress)
    {

    }

    private void ZkKillPageShowTime(int times)
    {
        gTextTime.text = "" + times;
    }

    // Use this for initialization
    void Start ()
    {
        gZkDc = ZkDc.Instance();
        gZkDc.Aticle3ShowTimeHandler = ZkKillPageShowTime;
        gZkDc.Aticle3ShowProgressHandler = ZkKillPageShowProgress;
    }

    
    // Update is called once per frame
    void Update ()
    {

    }

}
