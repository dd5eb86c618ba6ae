/*
 * Fills three cross-promotion slots with an image, a click URL and a campaign name. When the
 * device is online, Start launches a coroutine that requests a JSON document and then downloads
 * each slot's image in turn. When offline, or when the JSON request fails, it applies the
 * inspector defaults instead. A slot whose image download fails keeps its current texture. The
 * three click handlers log analytics and open the stored URL, so they use whatever the fetch or
 * the defaults last wrote, or the inspector values if neither has run yet.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Prime31;

public class DynamicAlsoPlay : MonoBehaviour {

	public RawImage alsoPlayImg01;
	public RawImage alsoPlayImg02;
	public RawImage alsoPlayImg03;

	public string alsoPlayLink01;
	public string alsoPlayLink02;
	public string alsoPlayLink03;

	public string clickURL01;
	public string clickURL02;
	public string clickURL03;

	public string promo01;
	public string promo02;
	public string promo03;

	WWW imgLink01;
	WWW imgLink02;
	WWW imgLink03;
	/// <summary>
	/// Static flag, reset to false by Start and set true only when the fetch ends with a texture on
	/// the third slot.
	/// </summary>
	public static bool bDataLoad;

	public GameObject lblLoading;
	public GameObject alsoPlayObjects;

	public Sprite defaultImage01;
	public Sprite defaultImage02;
	public Sprite defaultImage03;
	public string defaultURL01;
	public string defaultURL02;
	public string defaultURL03;

	// Use this for initialization
	void Start () {
		bDataLoad = false;
		// When offline, the defaults are applied at once and the loading label is hidden.
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			StartCoroutine(FetchPromoData_alsoplay());
		}
		else
		{
			lblLoading.SetActive(false);
			alsoPlayImg01.texture = defaultImage01.texture;
			alsoPlayImg02.texture = defaultImage02.texture;
			alsoPlayImg03.texture = defaultImage03.texture;
			clickURL01 = defaultURL01;
			clickURL02 = defaultURL02;
			clickURL03 = defaultURL03;
			alsoPlayObjects.SetActive(true);
		}
	}

	public IEnumerator FetchPromoData_alsoplay()
	{
			WWW req = new WWW("http://s01.promo-server.example/games/init?game_id=gully_cricket_android_1_8");
			yield return req;
			
			if (req.error == null)
			{
				// Expects result, then more_games, then keys one, two and three, each holding
				// image_url, click_url and campaign. A missing key yields null and the next member
				// access throws, which ends the coroutine.
				var reqData = (Hashtable)MiniJSONModified.jsonDecode(req.text);
				var result = reqData["result"] as Hashtable;
				var promo = result["more_games"] as Hashtable;
				var promoNo_1 = promo["one"] as Hashtable;
				imgLink01 = new WWW (promoNo_1["image_url"].ToString());
				// Images download one after another, so slot two does not start until slot one's
				// image has finished.
				yield return imgLink01;
				// If the image download fails, the slot keeps its existing texture but still takes
				// the new click URL and campaign name.
				if(imgLink01.error == null && imgLink01.texture != null)
				{
					alsoPlayImg01.texture = imgLink01.texture;
				} 
				clickURL01 = promoNo_1["click_url"].ToString();
				promo01 = promoNo_1["campaign"].ToString();
				var promoNo_2 = promo["two"] as Hashtable;
				imgLink02 = new WWW (promoNo_2["image_url"].ToString());
				yield return imgLink02;
				if(imgLink02.error == null && imgLink02.texture != null)
				{
					alsoPlayImg02.texture = imgLink02.texture;
				} 
				clickURL02 = promoNo_2["click_url"].ToString();
				promo02 = promoNo_2["campaign"].ToString();
				var promoNo_3 = promo["three"] as Hashtable;
				imgLink03 = new WWW (promoNo_3["image_url"].ToString());
				yield return imgLink03;
				if(imgLink03.error == null && imgLink03.texture != null)
				{
					alsoPlayImg03.texture = imgLink03.texture;
				} 
				clickURL03 = promoNo_3["click_url"].ToString();
				promo03 = promoNo_3["campaign"].ToString();

				// Only the third slot's texture is checked; if it is null, the loading label stays
				// up and the promo objects are not activated here.
				if (alsoPlayImg03.texture != null){
					bDataLoad = true;
					alsoPlayObjects.SetActive(true);
					lblLoading.SetActive(false);
				}

				

			}
			else 
			{ 
				// A failed JSON request falls back to the same defaults as the offline path.
				Debug.Log("Error! Error!");
				lblLoading.SetActive(false);
				alsoPlayImg01.texture = defaultImage01.texture;
				alsoPlayImg02.texture = defaultImage02.texture;
				alsoPlayImg03.texture = defaultImage03.texture;
				clickURL01 = defaultURL01;
				clickURL02 = defaultURL02;
				clickURL03 = defaultURL03;
				alsoPlayObjects.SetActive(true);
			}
			// When the request failed, promo03 still holds its inspector value.
			Debug.Log("Campaign03: " + promo03);
	}

	/// <summary>
	/// Logs the campaign name, the session count and, when an image request exists, its URL, then
	/// opens clickURL01. When offline it shows a toast and opens nothing.
	/// </summary>
	public void promoClick1()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			GAHelper.LogEvent("Cross Promotion-1", "Campaign Name", promo01, 1);
			GAHelper.LogEvent("Cross Promotion-1", "Session", GameConstants.sessionCount.ToString(), 1);
			// imgLink01 stays null whenever the defaults were applied, so the image-URL event is
			// skipped in that case.
			if (imgLink01 != null)
			{
				GAHelper.LogEvent("Cross Promotion-1", "Image URL", imgLink01.url, 1);
			}
			if (clickURL01 != null)
			{
				Application.OpenURL(clickURL01);
			}
		} 
		else
		{
			EtceteraAndroid.showToast("No Internet Connection", false);
		}
	}

	/// <summary>
	/// Same steps as promoClick1, using slot two's fields.
	/// </summary>
	public void promoClick2()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			GAHelper.LogEvent("Cross Promotion-2", "Campaign Name", promo02, 1);
			GAHelper.LogEvent("Cross Promotion-2", "Session", GameConstants.sessionCount.ToString(), 1);
			if (imgLink02 != null)
			{
				GAHelper.LogEvent("Cross Promotion-2", "Image URL", imgLink02.url, 1);
			}
			if (clickURL02 != null)
			{
				Application.OpenURL(clickURL02);
			}
		}
		else
		{
			EtceteraAndroid.showToast("No Internet Connection", false);
		}
	}

	/// <summary>
	/// Same steps as promoClick1, using slot three's fields.
	/// </summary>
	public void promoClick3()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			GAHelper.LogEvent("Cross Promotion-3", "Campaign Name", promo03, 1);
			GAHelper.LogEvent("Cross Promotion-3", "Session", GameConstants.sessionCount.ToString(), 1);
			if (imgLink03 != null)
			{
				GAHelper.LogEvent("Cross Promotion-3", "Image URL", imgLink03.url, 1);
			}
			if (clickURL03 != null)
			{
				Application.OpenURL(clickURL03);
			}
		}
		else
		{
			EtceteraAndroid.showToast("No Internet Connection", false);
		}
	}
}
