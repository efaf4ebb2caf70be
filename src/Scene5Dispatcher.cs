/*
 * Relays clicks of three buttons from senders to listeners. Each button has one delegate property,
 * reached through the cached Instance() lookup.
 */
using UnityEngine;

public class Scene5Dispatcher : MonoBehaviour {

	private static Scene5Dispatcher gInstance = null;

	public delegate void Scene5Delegate();
	private Scene5Delegate gScene5DelegateHandler;
	
	public delegate void OnButtonClickedDelegate();
	private OnButtonClickedDelegate OnButton1ClickedListener;
	private OnButtonClickedDelegate OnButton2ClickedListener;
	/// <summary>
	/// Each field stays null until a listener is assigned. Assigning replaces the previous
	/// listener, while += on the property adds to it.
	/// </summary>
	private OnButtonClickedDelegate OnButton3ClickedListener;
	


	public static Scene5Dispatcher Instance()
	{
		// The scene is searched again while nothing is cached or the cached object has been
		// destroyed.
		if (gInstance == null)
		{
			gInstance = (Scene5Dispatcher)FindObjectOfType(typeof(Scene5Dispatcher));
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
