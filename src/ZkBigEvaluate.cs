/*
 * Shows the final grade badge: Grade must be set before Start runs, and Start then activates one
 * of seven objects, 0 for S and 1 to 6 for A to F. ZkAticle3Resume restarts the run through ZkDc.
 */
using UnityEngine;

public class ZkBigEvaluate : MonoBehaviour
{
    public GameObject gGradeA;
    public GameObject gGradeB;
    public GameObject gGradeC;
    public GameObject gGradeD;
    public GameObject gGradeE;
    public GameObject gGradeF;
    public GameObject gGradeS;
    
    private ZkDc gDc;
    /// <summary>
    /// -1 matches no branch in Start, so no badge is shown unless Grade is set first.
    /// </summary>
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

    void Start ()
    {
        gDc = ZkDc.Instance();
        // Start runs once, so a Grade assigned after it has no visible effect.
        if(Grade == 0)
        {
            gGradeS.SetActive(true);
        }
        else if(Grade == 1)
        {
            gGradeA.SetActive(true);
        }
        else if(Grade == 2)
        {
            gGradeB.SetActive(true);
        }
        else if(Grade == 3)
        {
            gGradeC.SetActive(true);
        }
        else if(Grade == 4)
        {
            gGradeD.SetActive(true);
        }
        else if(Grade == 5)
        {
            gGradeE.SetActive(true);
        }
        else if(Grade == 6)
        {
            gGradeF.SetActive(true);
        }
    }

    void Update ()
    {

    }

    private void ZkAticle3Resume()
    {
        gDc.Aticle3StartGameHandler();
    }
}
