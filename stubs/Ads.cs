// Stand-in for the ad services (Unity Ads and the AdMob network): no ad is fetched or shown, each
// request writes a line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady ()
		{
			return true;
		}

		public static void Show ()
		{
			System.Console.WriteLine ("Advertisement: ad shown");
		}
	}
}

public static class AdNetwork
{
	public static void showAdMob ()
	{
		System.Console.WriteLine ("AdNetwork: AdMob banner");
	}

	public static void showAdMobInterstitial ()
	{
		System.Console.WriteLine ("AdNetwork: AdMob interstitial");
	}
}
