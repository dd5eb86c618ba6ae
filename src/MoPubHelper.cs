/// <summary>
/// The banner and interstitial calls AdMaker makes, handed to MoPub.
/// </summary>
public class MoPubHelper
{
	public static void createBanner (string adUnitId)
	{
		MoPub.createBanner (adUnitId);
	}

	public static void showBanner (string adUnitId)
	{
		MoPub.showBanner (adUnitId, true);
	}

	public static void hideBanner (string adUnitId)
	{
		MoPub.showBanner (adUnitId, false);
	}

	public static void requestInterstitial (string adUnitId)
	{
		MoPub.requestInterstitialAd (adUnitId);
	}

	public static void showInterstitial (string adUnitId)
	{
		MoPub.showInterstitialAd (adUnitId);
	}
}
