/*
 * Passes store button clicks to listeners: a coin purchase with its money amount as a float, and
 * an ad-removal choice identified by an int type.
 */
using UnityEngine;

public class StoreDispatcher : MonoBehaviour
{
	private static StoreDispatcher gSDispatcher;

	public delegate void OnBuyCoinClickedDelegate (float money);
	OnBuyCoinClickedDelegate gOnBuyCoinClickedListener;

	public delegate void OnRemoveAdClickedDelegate (int type);
	OnRemoveAdClickedDelegate gOnRemoveAdClickedListener;

	public static StoreDispatcher Instance ()
	{
		if (gSDispatcher == null) {
			// The result is cached after the first successful search, and null results are
			// retried.
			gSDispatcher = FindObjectOfType (typeof (StoreDispatcher)) as StoreDispatcher;
		}
		
		return gSDispatcher;
	}
	
	public OnBuyCoinClickedDelegate OnBuyCoinClicked {
		get {
			return gOnBuyCoinClickedListener;
		}
		set {
			gOnBuyCoinClickedListener = value;
		}
	}
	public OnRemoveAdClickedDelegate OnRemoveAdClicked {
		get {
			return gOnRemoveAdClickedListener;
		}
		set {
			gOnRemoveAdClickedListener = value;
		}
	}

}
