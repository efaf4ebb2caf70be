/*
 * Links the parts of scene 4 without direct references. Senders fetch the dispatcher through
 * Instance() and invoke a delegate property, and listeners assign to that same property. It
 * carries game over, a control click, a control press with its pressed state, a score increase and
 * a fish death.
 */
using UnityEngine;

public class Scene4Dispatcher : MonoBehaviour {

	private static Scene4Dispatcher gInstance = null;

	private OnGameOverDelegate gOnGameOverHandler;
	public delegate void OnGameOverDelegate();

	private OnGameControlClickedDelegate gOnGameControlClickedHandler;
	public delegate void OnGameControlClickedDelegate();

	private OnGameControlPressedDelegate gOnGameControlPressedHandler;
	/// <summary>
	/// Passes on the pressed flag, so one listener handles both press and release.
	/// </summary>
	public delegate void OnGameControlPressedDelegate(bool isPressed);

	private OnScoreIncreaseDelegate gOnScoreIncreaseHandler;
	public delegate void OnScoreIncreaseDelegate();

	private OnFishDeadDelegate gOnFishDeadHandler;
	public delegate void OnFishDeadDelegate();

	public static Scene4Dispatcher Instance()
	{
		if (gInstance == null)
		{
			// The as cast yields null instead of throwing. A null result is not cached, so the
			// next call searches again.
			gInstance = FindObjectOfType(typeof(Scene4Dispatcher)) as Scene4Dispatcher;
		}
		return gInstance;
	}
	public OnGameOverDelegate OnGameOver
	{
		get
		{
			return gOnGameOverHandler;
		}
		set
		{
			gOnGameOverHandler = value;
		}
	}
	public OnGameControlClickedDelegate OnGameControlClicked
	{
		get
		{
			return gOnGameControlClickedHandler;
		}
		set
		{
			gOnGameControlClickedHandler = value;
		}
	}
	public OnGameControlPressedDelegate OnGameControlPressed
	{
		get
		{
			return gOnGameControlPressedHandler;
		}
		
		set
		{
			gOnGameControlPressedHandler = value;
		}
	}

	public OnScoreIncreaseDelegate OnScoreIncrease
	{
		get
		{
			return gOnScoreIncreaseHandler;
		}
		set
		{
			gOnScoreIncreaseHandler = value;
		}
	}

	public OnFishDeadDelegate OnFishDead 
	{
		get
		{
			return gOnFishDeadHandler;
		}
		set
		{
			gOnFishDeadHandler = value;
		}
	}
}
