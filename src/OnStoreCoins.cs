using UnityEngine;

public class OnStoreCoins : MonoBehaviour {

	void Update () {
		string coin = StoreLogic.ServiceFindCoin() + string.Empty;		
		gameObject.GetComponent<UILabel>().text = coin;
	}
}
