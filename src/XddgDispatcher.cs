/*
 * Relays clicks of a left, a middle and a right button to listeners. Each button has its own
 * parameterless delegate type and property, reached through the Instance() lookup.
 */
using UnityEngine;

public class XddgDispatcher : MonoBehaviour {

	private static XddgDispatcher gInstance = null;
	public delegate void OnLeftButtonClickedDelegate();
	/// <summary>
	/// Null until assigned. The setter replaces the delegate, while += on the property combines
	/// listeners.
	/// </summary>
	private OnLeftButtonClickedDelegate gOnLeftButtonClickedListener;

	public delegate void OnMiddleButtonClickedDelegate();
	private OnMiddleButtonClickedDelegate gOnMiddleButtonClickedListener;

	public delegate void OnRightButtonClickedDelegate();
	private OnRightButtonClickedDelegate gOnRightButtonClickedListener;
	public static XddgDispatcher Instance()
	{
		if (gInstance == null)
		{
			// The as cast returns null rather than throwing. A null result is not cached, so later
			// calls search again.
			gInstance = FindObjectOfType(typeof(XddgDispatcher)) as XddgDispatcher;
		}
		return gInstance;
	}

	public OnLeftButtonClickedDelegate OnLeftButtonClicked
	{
		get
		{
			return gOnLeftButtonClickedListener;
		}
		set
		{
			gOnLeftButtonClickedListener = value;
		}
	}

	public OnMiddleButtonClickedDelegate OnMiddleButtonClicked
	{
		get
		{
			return gOnMiddleButtonClickedListener;
		}
		set
		{
			gOnMiddleButtonClickedListener = value;
		}
	}

	public OnRightButtonClickedDelegate OnRightButtonClicked
	{
		get
		{
			return gOnRightButtonClickedListener;
		}
		set
		{
			gOnRightButtonClickedListener = value;
		}
	}
}
