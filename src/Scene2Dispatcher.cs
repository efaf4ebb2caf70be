/*
 * Relays a button click and a score string from senders to listeners through two delegate
 * properties, reached via the scene-wide Instance() lookup.
 */
using UnityEngine;

public class Scene2Dispatcher: MonoBehaviour {

	private static Scene2Dispatcher gInstance = null;

	private OnButtonClickedDelegate OnButtonClickedListener;
	public delegate void OnButtonClickedDelegate();

	private OnSetScoreDelegate OnSetScoreListener;
	/// <summary>
	/// Listeners receive the score as a string rather than as a number.
	/// </summary>
	public delegate void OnSetScoreDelegate(string score);

	public static Scene2Dispatcher Instance()
	{
		if (gInstance == null)
		{
			// If no Scene2Dispatcher is loaded, this returns null and the search repeats on the
			// next call.
			gInstance = (Scene2Dispatcher)FindObjectOfType(typeof(Scene2Dispatcher));
		}
		return gInstance;
	}
	public OnButtonClickedDelegate OnButtonClicked
	{
		get
		{
			return OnButtonClickedListener;
		}
		set
		{
			OnButtonClickedListener = value;
		} 
	}

	public OnSetScoreDelegate OnSetScore
	{
		get
		{
			return OnSetScoreListener;
		}
		set
		{
			OnSetScoreListener = value;
		}
	}
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
