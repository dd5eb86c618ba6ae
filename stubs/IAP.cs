// Stand-in for the Prime31 in-app billing plug-in: billing answers unpaid (no products, purchases fail) unless a test sets IAP.answerPaid.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Prime31
{
	public class IAPProduct
	{
		public string productId;
		public string price;
		public string currencyCode;
	}

	public static class IAP
	{
		/// Test-facing: when true, a purchase succeeds (product queries still answer none).
		public static bool answerPaid;

		public static void init(string androidPublicKey)
		{
			Debug.Log("IAP: billing started");
		}

		public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
		{
			completionHandler(new List<IAPProduct>());
		}

		public static void purchaseConsumableProduct(string productId, Action<bool, string> completionHandler)
		{
			Debug.Log("IAP: purchase of " + productId + (answerPaid ? " paid" : " not paid"));
			completionHandler(answerPaid, answerPaid ? null : "billing unavailable");
		}
	}

	public static class Utils
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		public static void logObject(object obj)
		{
			Debug.Log(JsonSerializer.Serialize(obj, options));
		}
	}
}
