/*
 * Every frame, rewrites the attached UILabel with the current gold coin count.
 */
using UnityEngine;

public class OnStoreCoins : MonoBehaviour {

	void Update () {
		gameObject.GetComponent<UILabel>().text = StoreLogic.ServiceFindCoin() + string.Empty;
	}
}
