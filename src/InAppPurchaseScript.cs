/*
 * Fetches store prices for four coin packs through Prime31's IAP wrapper and publishes them for
 * display. Start initializes the wrapper and then requests product data. The asynchronous callback
 * records whether a list arrived, takes the currency code from the first product, and copies each
 * localized price string into dynamicPriceList and into the GameConstants slot matching that
 * product's ID.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class InAppPurchaseScript : MonoBehaviour
{

	public static List<string> dynamicPriceList = new List<string>();
	public static string dynamicCurrency;

	// Use this for initialization

	void Start()
	{
		// Only reserves room for the four packs; the list still starts empty.
		dynamicPriceList.Capacity = 4;
		IAP.init ("YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY");
		QueryProducts(); // To Check if we got IAP prices
	}

	public static void QueryProducts()
	{
		string[] skus =
		{
			"com.ralnovan.gullycoinpack1", "com.ralnovan.gullycoinspack2", 
			"com.ralnovan.gullycoinspack3", "com.ralnovan.gullycoinspack4",
		};
		IAP.requestProductData(skus, skus, productList =>
		{
			Utils.logObject(productList);
			// A null or empty result clears isProductListFetched, so other code can tell that no
			// prices are available.
			if (productList != null && productList.Count > 0)
			{
				Debug.Log("Product list received. " + productList.Count + " Products found.");
				StoreHelper.isProductListFetched = true;
				dynamicCurrency = productList[0].currencyCode;
				GameConstants.DynamicCurrencyCode = dynamicCurrency;
				for(int i = 0; i < productList.Count; i++)
				{
					// Inserting at i into a list that holds i items appends, so list order follows
					// the returned product order, not the SKU order; the ID checks below are what
					// tie each price to its pack.
					dynamicPriceList.Insert(i, productList[i].price);

					if (productList[i].productId == "com.ralnovan.gullycoinpack1")
						GameConstants.DynamicPrice_1 = dynamicPriceList[i];
					else if (productList[i].productId == "com.ralnovan.gullycoinspack2")
						GameConstants.DynamicPrice_2 = dynamicPriceList[i];
					else if (productList[i].productId == "com.ralnovan.gullycoinspack3")
						GameConstants.DynamicPrice_3 = dynamicPriceList[i];
					else if (productList[i].productId == "com.ralnovan.gullycoinspack4")
						GameConstants.DynamicPrice_4 = dynamicPriceList[i];
					
					Debug.Log("DYNAMIC " + dynamicPriceList[i] + " " + productList[i].productId 
					          + " " + GameConstants.DynamicPrice_1 + GameConstants.DynamicPrice_2 + GameConstants.DynamicPrice_3 + GameConstants.DynamicPrice_4);
				}
			}
			else
			{
				Debug.Log("Product list is null");
				StoreHelper.isProductListFetched = false;
			}
		});
	}
}
