/*
 * Relays two button clicks, a number change and a score string between scene objects. Each event
 * is a delegate property that senders invoke and listeners assign, all reached through the cached
 * Instance() lookup.
 */
using UnityEngine;

public class Scene6Dispatcher : MonoBehaviour {

	private static Scene6Dispatcher gInstance = null;

	public delegate void OnButtonClickedDelegate();
	private OnButtonClickedDelegate OnButton1ClickedListener;
	private OnButtonClickedDelegate OnButton2ClickedListener;

	/// <summary>
	/// Listeners receive the score as a string, not as a number.
	/// </summary>
	public delegate void OnScene6SetScoreDelegate(string score);
	private OnScene6SetScoreDelegate OnSetScoreListener;

	public delegate void OnChangeNumDelegate();
	/// <summary>
	/// Stays null until assigned. Assigning through OnChangeNum replaces any earlier listener.
	/// </summary>
	private OnChangeNumDelegate OnChangeNumListener;

	public static Scene6Dispatcher Instance()
	{
		if (gInstance == null)
		{
			// Returns null when no Scene6Dispatcher is loaded, and searches again on the next
			// call.
			gInstance = (Scene6Dispatcher)FindObjectOfType(typeof(Scene6Dispatcher));
		}
		return gInstance;
	}

	public OnChangeNumDelegate OnChangeNum
	{
		get
		{
			return OnChangeNumListener;
			
		}
		set
		{
			OnChangeNumListener = value;
			
		}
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

	public OnScene6SetScoreDelegate OnScene6SetScore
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

}
