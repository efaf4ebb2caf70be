using UnityEngine;

/// <summary>
/// A Store buy button: sends its price to StoreDispatcher.
/// </summary>
public class StoreBuyCoinClicked : MonoBehaviour {

	public float gMoney;

	void OnClick() {
		StoreDispatcher.Instance().OnBuyCoinClicked(gMoney);
	}
}
