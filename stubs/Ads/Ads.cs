// Plain stand-ins for the ad SDKs (Heyzap, AdMob, Chartboost) and the game's ad id table: no ad is
// ever served here. Each call is printed; the more-apps and feedback links open through OpenURL.
using UnityEngine;

namespace My
{
	public static class AdNetworkID_Android
	{
		public const string HEYZAP_PUBLISHER_ID = "publisher-id";

		public static void LoadAdNetworks()
		{
			Debug.Log("AdNetworkID_Android.LoadAdNetworks()");
		}
	}
}

public static class HeyzapAds
{
	public static void start(string publisherId, int options)
	{
		Debug.Log("HeyzapAds.start(" + publisherId + ", " + options + ")");
	}
}

public static class HZInterstitialAd
{
	public static void fetch(string tag)
	{
		Debug.Log("HZInterstitialAd.fetch(" + tag + ")");
	}

	public static void show(string tag)
	{
		Debug.Log("HZInterstitialAd.show(" + tag + "): no ad");
	}
}

public static class AdMob
{
	public static void showInterstitial()
	{
		Debug.Log("AdMob.showInterstitial(): no ad");
	}
}

public static class AdNetwork
{
	public static string moreAppsUrl = "market://search?q=pub:publisher";

	public static string feedbackUrl = "mailto:feedback@example.com?subject=Feedback";

	public static void moreAppsLink()
	{
		Application.OpenURL(AdNetwork.moreAppsUrl);
	}

	public static void SendFeedbackMail()
	{
		Application.OpenURL(AdNetwork.feedbackUrl);
	}

	public static void showChartboost(string location)
	{
		Debug.Log("AdNetwork.showChartboost(" + location + "): no ad");
	}
}
