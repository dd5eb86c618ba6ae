using UnityEngine;
using Prime31;

/// <summary>
/// Buys the coin packs through in-app billing and credits the coins once a purchase is paid.
/// </summary>
public class StoreHelper
{
	public static bool isProductListFetched;

	/// <summary>
	/// The sku ends in its pack number k (1 to 4); pack k gives coins(k+1)Value coins, as the coin
	/// screen shows it.
	/// </summary>
	public static void BuyProduct (string sku, GameObject caller)
	{
		IAP.purchaseConsumableProduct (sku, (success, error) => {
			if (!success) {
				Debug.Log ("Purchase of " + sku + " failed: " + error);
				return;
			}
			int coins = 0;
			switch (sku [sku.Length - 1]) {
			case '1':
				coins = DynamicStoreConstants.coins2Value;
				break;
			case '2':
				coins = DynamicStoreConstants.coins3Value;
				break;
			case '3':
				coins = DynamicStoreConstants.coins4Value;
				break;
			case '4':
				coins = DynamicStoreConstants.coins5Value;
				break;
			}
			StoreConstants.coinBalance += coins;
			Debug.Log ("Purchased " + sku + ": " + coins + " coins");
		});
	}
}
