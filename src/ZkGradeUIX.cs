/*
 * Resumes a game chosen by State and returns to the main menu, both through the ZkDc instance
 * cached in Start.
 */
using UnityEngine;

public class ZkGradeUIX : MonoBehaviour
{
	ZkDc gDc;
	int gState;
	MainPageController gMainPageController;

	public int State
	{
		get
		{
			return gState;
		}

		set
		{
			gState = value;
		}
	}

	// Use this for initialization
	void Start ()
	{
		gDc = ZkDc.Instance ();
		gMainPageController = MainPageController.Instance ();
	}
	void ZkGameResume ()
	{

		// For 5 the chain below also runs but matches nothing. State 1 and unlisted values start
		// nothing.
		if (gState == 5)
		{
			gDc.Scene5StartGame ();
		}

		if (gState == 3)
		{
		
			gDc.Aticle3StartGameHandler ();
		}

		else if (gState == 2)
		{
			gDc.ZkP2StartGame ();
		} 

		else if (gState == 1)
		{
		
		}
			

	}
	public void ZkBack2MainMenu ()
	{
		Debug.Log ("gMainPageController:    "+gMainPageController);
		// gDc is set only in Start, so Start must have run before this is called.
		gDc.ZkBack2MainMenu ();
	}


}
