/*
 * Opens the Store scene additively over the current one. The coin-screen entry first checks that
 * no StoreObject exists and sets the shop screen to CoinScreen.
 */
using UnityEngine;
using Prime31;

public class ShopButtonUIHandler : MonoBehaviour {

	public void loadShop()
	{
		Debug.Log("LOAD SHOP");
		GAHelper.LogEvent("Open Store", "Tapped");
		Application.LoadLevelAdditive("Store");
	}

	public void loadCoinScreenInShop() {
		if(GameObject.Find("StoreObject") == null) {
			Debug.Log("LOAD SHOP @");
			GameConstants.currentShopScreen = "CoinScreen";
			Application.LoadLevelAdditive("Store");
		}
		
	}

	public void CallInterstitial()
	{
	}
}
