// Stand-in for the Google Mobile Ads plug-in: the banner type the game declares a field of.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
	}
}
