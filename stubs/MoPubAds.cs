// Stand-in for the MoPub ad service: it shows no ad, it only keeps what the game asked for.
public static class MoPubAds
{
	public static string _interstitialOnGpEndId = "interstitial-on-game-end";

	public static bool bannerShown;

	public static string loadedAd;

	public static int adsShown;

	public static void hideBanner()
	{
		bannerShown = false;
	}

	public static void showBanner()
	{
		bannerShown = true;
	}

	public static void loadAd(string adUnitId)
	{
		loadedAd = adUnitId;
	}

	public static void showAd(string adUnitId)
	{
		adsShown++;
	}
}
