/*
 * Runs the game's ads through MoPub banners and interstitials, Unity Ads rewarded video, and a
 * remote settings fetch that tunes interstitial pacing. One instance is kept alive across scenes,
 * while most state sits in public static flags that other scripts read and the SDK event handlers
 * write. Interstitials go request, load, show, dismiss: each handler is subscribed just before its
 * event and removes itself when it fires. The static interstitialTimer is advanced in FixedUpdate
 * and reset after ads, and it decides when ShowInterstitial may actually show.
 */
using UnityEngine;
using System;
using Prime31;
using System.Collections;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using System.Collections.Generic;

public class AdMaker : MonoBehaviour {
	public static bool interstitialVisible = false;
	public static bool isInterstitialRequested = false;
	public static int interstitialCounter = 0;
	public static bool isInterstititialLoaded = false;
	public static bool isAdLoaded = false;
	public static bool isRewardRecieved = false;
	public static bool isRewardVideoLoaded = false;
	public static bool bCallCreateBanner = false;
	private static BannerView smartBannerView;
	public static bool bCallExitBanner = false;
	public static bool bExitBannerCallLock = false;
	public static bool bRewardVideoFailed = false;
	/// <summary>
	/// Seconds added up by FixedUpdate; reset to 0 after an interstitial is dismissed or a rewarded
	/// video ends or is unavailable, and compared with GameConstants.interstitialTimer before any
	/// interstitial is shown.
	/// </summary>
	public static float interstitialTimer = 0.0f;

	public static AdMaker _instance = null;

	public static string sBannerId = String.Empty;
	public static string eBannerID = String.Empty;

	private ZaprDataSdkPlugin zaprDataPlugin;

	/// <summary>
	/// Index 0 holds the exit banner unit and index 1 the regular banner unit, both filled per
	/// device size in LoadPluginForAdIds; every banner method relies on this layout.
	/// </summary>
	private static string[] bannerAdIds = new string[2];
	private static string[] interstitialAdIds = new string[1];
	private static string[] rewardedVideoAdIds = new string[1];



	/// <summary>
	/// The reward failure flag is reset on every instance, duplicates included, before the
	/// singleton check runs.
	/// </summary>
	void Awake () {
		bRewardVideoFailed = false;

		// Unity's object-to-bool conversion treats a destroyed instance as missing, so a later
		// scene's copy can take over; duplicates are destroyed at once and return before
		// subscribing or initializing anything.
		if (!_instance) {

			DontDestroyOnLoad(gameObject);
			_instance = this;

			// The id arrays must be filled before any static banner or interstitial method runs,
			// because those methods index into them.
			LoadPluginForAdIds();
		} else {
			DestroyImmediate (this.gameObject);
			return;
		}
		bCallCreateBanner = false;
		// Only the surviving instance subscribes, so the handlers are added once.
		MoPubManager.onAdClickedEvent += MoPubManager_onAdClickedEvent;
		MoPubManager.onAdCollapsedEvent += (obj) => {
			ZaprUiUtils zaprUiUtils = new ZaprUiUtils ();
			zaprUiUtils.updateUi ();
		};
		MoPubManager.onInterstitialDismissedEvent += (obj) => {
			ZaprUiUtils zaprUiUtils = new ZaprUiUtils ();
			zaprUiUtils.updateUi ();
		};
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
	}

	/// <summary>
	/// Polls Unity Ads once per second until it reports ready, then shows the default ad; if ads
	/// never become ready it keeps waiting.
	/// </summary>
	IEnumerator ShowAdWhenReady() {
		while (!Advertisement.IsReady())
		{
			Debug.Log("UAD: " + Advertisement.IsReady());
			yield return new WaitForSeconds(1);
		}
		Debug.Log("UAD: " + Advertisement.IsReady());
		Advertisement.Show();
	}

	private void MoPubManager_onAdClickedEvent(string obj) {
		// Every PauseScreenScript in the scene is told to pause, so gameplay halts after an ad
		// click.
		PauseScreenScript[] pauseScreenScripts = UnityEngine.Object.FindObjectsOfType<PauseScreenScript> ();
		if (pauseScreenScripts != null) {
			foreach (PauseScreenScript script in pauseScreenScripts) {
				script.PauseGame ();
			}
		}
	}

	void Start ()
	{
		StartCoroutine (FetchInterstitFreq());

		zaprDataPlugin = gameObject.AddComponent<ZaprDataSdkPlugin> ();
		zaprDataPlugin.startZaprService ();
	}

	void LoadPluginForAdIds() {
		// Each id is picked by DeviceSize.isPhone, giving phones and tablets different units; the
		// plugins are then loaded for all the banner and interstitial ids together.
		bannerAdIds [0] = DeviceSize.isPhone () ? GameConstants.MOPUB_ANDROID_PHONE_EXIT_ID : GameConstants.MOPUB_ANDROID_TAB_EXIT_ID;
		bannerAdIds [1] = DeviceSize.isPhone () ? GameConstants.MOPUB_ANDROID_PHONE_BANNER_ID : GameConstants.MOPUB_ANDROID_TAB_BANNER_ID;

		interstitialAdIds [0] = DeviceSize.isPhone () ? GameConstants.MOPUB_ANDROID_PHONE_INTER_ID : GameConstants.MOPUB_ANDROID_TAB_INTER_ID;

		rewardedVideoAdIds [0] = DeviceSize.isPhone () ? "gullyCricketAndroidRewardedAds" : "gullyCricketAndroidRewardedAds";

		Debug.Log ("Sam - AD ids " + bannerAdIds[0] + " " + bannerAdIds[1] + " " + interstitialAdIds[0]);
		MoPub.loadBannerPluginsForAdUnits (bannerAdIds);
		MoPub.loadInterstitialPluginsForAdUnits (interstitialAdIds);
	}

	public static void CreateBanner()
	{
		// The existing regular banner is destroyed first, so a repeated call starts again from no
		// banner.
		MoPub.destroyBanner(bannerAdIds[1]);

		MoPubManager.onAdLoadedEvent += HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent += HandleonAdFailedEvent;

		MoPubHelper.createBanner(bannerAdIds[1]);

		// In the Intro scene the banner is created but kept hidden until ToggleBanner(true) shows
		// it.
		if(Application.loadedLevelName == "Intro")
		{
			MoPubHelper.hideBanner(bannerAdIds[1]);
		}
	}

	public static void DestroyBanner()
	{
		MoPub.destroyBanner(bannerAdIds[1]);
	}

	public static void CreateExitBanner()
	{
		MoPubManager.onAdLoadedEvent += HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent += HandleonAdFailedEvent;

		MoPubHelper.createBanner (bannerAdIds [0]);
		// Clearing both flags lets Update go back to hiding the exit banner while the Intro scene
		// is loaded.
		bCallExitBanner = false;

		bExitBannerCallLock = false;
	}
	public static void ShowExitBanner () {
		MoPubHelper.showBanner (bannerAdIds [0]);
	}

	public static void HideExitBanner ()
	{
		MoPubHelper.hideBanner (bannerAdIds[0]);
	}

	public static void ToggleBanner(bool show)
	{
		if(show)
		{
			MoPubHelper.showBanner (bannerAdIds [1]);
		}
		else
		{
			MoPubHelper.hideBanner (bannerAdIds[1]);
		}
	}

	/// <summary>
	/// The load and failure handlers each remove both subscriptions, whichever fires first, so each
	/// pair fires once per create call.
	/// </summary>
	static void HandleonAdFailedEvent(string msg)
	{
		MoPubManager.onAdLoadedEvent -= HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent -= HandleonAdFailedEvent;
	}

	static void HandleonAdLoadedEvent (float f)
	{
		MoPubManager.onAdLoadedEvent -= HandleonAdLoadedEvent;
		MoPubManager.onAdFailedEvent -= HandleonAdFailedEvent;
	}

	public static void InterstitialRequest()
	{
		// The request is skipped when an ad is already loaded, a request is pending, or there is
		// no network; isInterstitialRequested blocks duplicate requests until the loaded or failed
		// handler clears it.
		if(!isInterstititialLoaded && !isInterstitialRequested && Application.internetReachability != NetworkReachability.NotReachable)
		{
			isInterstitialRequested = true;
			MoPubManager.onInterstitialLoadedEvent += HandleonInterstitialLoadedEvent;
			MoPubManager.onInterstitialFailedEvent += HandleonInterstitialFailedEvent;
			MoPubHelper.requestInterstitial(interstitialAdIds[0]);
		}
	}

	public static void ShowInterstitial()
	{
		// Example: with GameConstants.interstitialTimer at 60, an ad that loaded 20 seconds after
		// the last reset is held until the timer reaches 60. The loaded flag is cleared at once so
		// the same ad is not shown twice.
		if (isInterstititialLoaded && interstitialTimer >= GameConstants.interstitialTimer)
		{
			MoPubManager.onInterstitialShownEvent += HandleOnInterstitialShownEvent;
			MoPubManager.onInterstitialDismissedEvent += HandleOnInterstitialDismissedEvent;
			MoPubHelper.showInterstitial(interstitialAdIds[0]);
			isInterstititialLoaded = false;
		}
	}


	static void HandleOnInterstitialShownEvent (string msg)
	{
		MoPubManager.onInterstitialShownEvent -= HandleOnInterstitialShownEvent;
	}

	static void HandleOnInterstitialDismissedEvent (string msg)
	{
		MoPubManager.onInterstitialDismissedEvent -= HandleOnInterstitialDismissedEvent;
		Debug.Log ("Interstit Dismissed");
		// Resetting the timer starts the next spacing interval, and the request preloads the next
		// interstitial; the loaded flag is already false here, so the request goes out if online
		// and nothing is pending.
		interstitialTimer = 0;
		InterstitialRequest();
		isInterstititialLoaded = false;

		//To get back to home screen once interstit gets dismissed
		ZaprUiUtils zaprUiUtils = new ZaprUiUtils ();
		zaprUiUtils.updateUi ();
	}

	static void HandleonInterstitialFailedEvent(string msg)
	{
		// A failure clears the pending flag so that the next InterstitialRequest can try again.
		isInterstititialLoaded = false;
		isInterstitialRequested = false;
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
	}

	static void HandleonInterstitialLoadedEvent(string msg)
	{
		isInterstititialLoaded = true;
		isInterstitialRequested = false;
		MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
		MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
	}

	public static void ShowRewardedVideo()
	{
		// With no network only an analytics event and a toast are produced; the reward and failure
		// flags are left as they were.
		if (Application.internetReachability != NetworkReachability.NotReachable) 
		{
			isRewardRecieved = false;

			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			// A ready placement is shown with HandleShowResult as its callback; otherwise the
			// failure is flagged, the interstitial timer is reset and the match is ended through
			// MatchPlay.EndGame.
			if (Advertisement.IsReady ("gullyCricketAndroidRewardedAds")) {
				Advertisement.Show ("gullyCricketAndroidRewardedAds", options);
				isRewardVideoLoaded = true;
				GAHelper.LogEvent ("Revive - Watch Video", GameConstants.GetChapternameLevelNum (), GameConstants.reviveVideoCount.ToString (), 1);
			} else {
				GAHelper.LogEvent ("Revive - No Video Available", GameConstants.GetChapternameLevelNum (), GameConstants.reviveVideoCount.ToString (), 1);
				EtceteraAndroid.showToast ("No video ad available now. Please try again later", false);
				bRewardVideoFailed = true;
				isRewardVideoLoaded = false;
				interstitialTimer = 0;
				MatchPlay.EndGame ();
			}
		} else {
			GAHelper.LogEvent ("Revive - No Internet Connection", GameConstants.GetChapternameLevelNum (), GameConstants.reviveVideoCount.ToString (), 1);
			EtceteraAndroid.showToast ("No Internet Connection", false);
		}
	}

	static void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			isRewardRecieved = true;
			ReviveScript.GetRewardRevive ();
			interstitialTimer = 0;
			isRewardVideoLoaded = false;
			break;

		case ShowResult.Skipped:
			isRewardRecieved = true;
			ReviveScript.GetRewardRevive ();
			interstitialTimer = 0;
			isRewardVideoLoaded = false;
			break;

		// A failed show only sets the failure flag and clears the loaded flag; no revive is
		// granted and the timer keeps running.
		case ShowResult.Failed:
			bRewardVideoFailed = true;
			isRewardVideoLoaded = false;
			break;
		}
	}


	/// <summary>
	/// Fetches remote settings once at start; each value replaces its GameConstants default only
	/// when present and parsable as an integer after trimming, e.g. " 45 " becomes 45, while a
	/// missing key, bad text or request error keeps the default.
	/// </summary>
	IEnumerator FetchInterstitFreq(){
		WWW req = new WWW ("http://s01.games-api.example/games/init?game_id=gully_cricket_android_1_8");
		yield return req;
		if(req.error == null) {
			// The cast expects the decoded JSON root to be an object.
			Hashtable response = (Hashtable)MiniJSONModified.jsonDecode( req.text );
			Hashtable details = response["result"] as Hashtable;
			if(details!=null){
				int tempIntersFrequency = GameConstants.intersFrequency;
				if(details["interstitial_freq"]!=null)
				{
					// TryParse writes 0 into the temporary on failure, which is why the assignment
					// waits on canParse.
					bool canParse = int.TryParse (details["interstitial_freq"].ToString().Trim(), out tempIntersFrequency);
					if (canParse)
						GameConstants.intersFrequency = tempIntersFrequency;
				}

				int tempIntersTimer = GameConstants.interstitialTimer;
				if(details["interstitial_timer"]!=null)
				{
					bool canParse = int.TryParse (details["interstitial_timer"].ToString().Trim(), out tempIntersTimer);
					if (canParse)
						GameConstants.interstitialTimer = tempIntersTimer;
				}
			}
		}
		else{	
			Debug.Log("error");
		}
	}

	void FixedUpdate ()
	{
		// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the timer counts
		// scaled game seconds in fixed steps.
		interstitialTimer += Time.deltaTime;
	}

	void Update () 
	{
		// Every frame in the Intro scene the exit banner is hidden unless bExitBannerCallLock or
		// bCallExitBanner is set; CreateExitBanner clears both again.
		if (Application.loadedLevelName == "Intro" && !bExitBannerCallLock && !bCallExitBanner) 
		{
			HideExitBanner ();
		}
	}
}
