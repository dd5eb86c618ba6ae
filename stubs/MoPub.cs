// Stand-in for the MoPub ads plug-in: banner and interstitial loads succeed at once and raise their loaded events; shows are logged.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MoPubManager
{
	public static Action<float> onAdLoadedEvent;
	public static Action<string> onAdFailedEvent;
	public static Action<string> onAdClickedEvent;
	public static Action<string> onAdCollapsedEvent;
	public static Action<string> onInterstitialLoadedEvent;
	public static Action<string> onInterstitialFailedEvent;
	public static Action<string> onInterstitialShownEvent;
	public static Action<string> onInterstitialDismissedEvent;
}

public static class MoPub
{
	static readonly HashSet<string> shownBanners = new HashSet<string>();

	public static void loadBannerPluginsForAdUnits(string[] adUnitIds)
	{
		Debug.Log("MoPub: banner units " + string.Join(", ", adUnitIds));
	}

	public static void loadInterstitialPluginsForAdUnits(string[] adUnitIds)
	{
		Debug.Log("MoPub: interstitial units " + string.Join(", ", adUnitIds));
	}

	/// The banner loads and shows; onAdLoadedEvent gets its height.
	public static void createBanner(string adUnitId)
	{
		showBanner(adUnitId, true);
		MoPubManager.onAdLoadedEvent?.Invoke(50f);
	}

	/// Logged only when the banner's state changes (the game hides one every frame in Intro).
	public static void showBanner(string adUnitId, bool shouldShow)
	{
		if (shouldShow ? shownBanners.Add(adUnitId) : shownBanners.Remove(adUnitId))
		{
			Debug.Log("MoPub: banner " + adUnitId + (shouldShow ? " shown" : " hidden"));
		}
	}

	public static void destroyBanner(string adUnitId)
	{
		showBanner(adUnitId, false);
	}

	public static void requestInterstitialAd(string adUnitId)
	{
		MoPubManager.onInterstitialLoadedEvent?.Invoke(adUnitId);
	}

	/// The interstitial is shown and closed at once.
	public static void showInterstitialAd(string adUnitId)
	{
		Debug.Log("MoPub: interstitial " + adUnitId + " shown");
		MoPubManager.onInterstitialShownEvent?.Invoke(adUnitId);
		MoPubManager.onInterstitialDismissedEvent?.Invoke(adUnitId);
	}
}
