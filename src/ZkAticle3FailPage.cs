/*
 * Caches the shared ZkDc and, through ZkAticle3Resume, restarts the run by calling its
 * Aticle3StartGameHandler.
 */
using UnityEngine;

public class ZkAticle3FailPage : MonoBehaviour
{
    ZkDc gDc = null;

    void Start ()
    {
        gDc = ZkDc.Instance();
    }

    void Update ()
    {
    }

    private void ZkAticle3Resume()
    {
        gDc.Aticle3StartGameHandler();
    }
}
