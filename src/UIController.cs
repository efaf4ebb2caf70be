/*
 * Exposes one button-click listener that other objects assign and invoke through the cached
 * Instance() lookup. Start and Update are empty.
 */
using UnityEngine;

public class UIController : MonoBehaviour
{
	private static UIController gInstance;

	public delegate void OnButtonClickDelegate ();
	OnButtonClickDelegate gOnButtonClickListener;

	public static UIController Instance ()
	{
		if (gInstance == null) {
			gInstance = (UIController)FindObjectOfType (typeof (UIController));
		}
		return gInstance;
	}
	public OnButtonClickDelegate OnButtonClickListener
	{
		get
		{
			return gOnButtonClickListener;
		}
		set
		{

			// Replaces any earlier listener. Use += on the property to keep it.
			gOnButtonClickListener = value;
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
