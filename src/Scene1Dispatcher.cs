/*
 * Holds one replaceable listener for each of three buttons. Senders get the dispatcher through
 * Instance() and invoke a property, and listeners assign to that same property.
 */
using UnityEngine;

public class Scene1Dispatcher : MonoBehaviour {

	public delegate void OnButtonClickedDelegate();
	/// <summary>
	/// Null until a listener is assigned. The setter replaces the delegate, while += on the
	/// property combines listeners.
	/// </summary>
	private OnButtonClickedDelegate OnButton1ClickedListener;
	private OnButtonClickedDelegate OnButton2ClickedListener;
	private OnButtonClickedDelegate OnButton3ClickedListener;

	private static Scene1Dispatcher gInstance = null;

	public static Scene1Dispatcher Instance()
	{
		if (gInstance == null)
		{
			// A null result is not cached, so the scene is searched again on the next call.
			gInstance = (Scene1Dispatcher)FindObjectOfType(typeof(Scene1Dispatcher));
		}
		return gInstance;
	}

	public OnButtonClickedDelegate OnButtonClicked1
	{
		get
		{
			return OnButton1ClickedListener;
		}
		set
		{
			OnButton1ClickedListener = value;
		}
	}

	public OnButtonClickedDelegate OnButtonClicked2
	{
		get
		{
			return OnButton2ClickedListener;
		}
		set
		{
			OnButton2ClickedListener = value;
		}
	}

	public OnButtonClickedDelegate OnButtonClicked3
	{
		get
		{
			return OnButton3ClickedListener;
		}
		set
		{
			OnButton3ClickedListener = value;
		}
	}
}
