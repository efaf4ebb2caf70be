// Stand-in for the ad service: there are no ads here; hiding the banner is only logged.
using UnityEngine;

public class AdManager
{
	public static void HideBanner()
	{
		Debug.Log("[ads] banner hidden");
	}
}
