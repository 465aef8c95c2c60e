// Stand-ins for the ad services (Unity Ads, Chartboost, the AdMob/AdColony wrapper): no ad is
// fetched or shown here; each call logs what it would show.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool testMode;

		/// <summary>No ad server is reached: only test mode (which only a test asks for) has an ad ready.</summary>
		public static void Initialize (string gameId, bool testMode)
		{
			Advertisement.testMode = testMode;
		}

		public static bool IsReady (string placementId = null)
		{
			return testMode;
		}

		public static void Show (string placementId = null, ShowOptions showOptions = null)
		{
			Debug.Log ("Unity Ads would show " + (placementId ?? "an ad"));
			if (showOptions != null && showOptions.resultCallback != null) {
				showOptions.resultCallback (testMode ? ShowResult.Finished : ShowResult.Failed);
			}
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost
	{
		public static void showInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost would show an interstitial");
		}
	}
}

public static class AdNetwork
{
	public static void hideAdmob () { Debug.Log ("AdMob banner would hide"); }
	public static void PreLoad_AdMobInterstitial () { Debug.Log ("AdMob interstitial would preload"); }
	public static void showAdMobInterstitial () { Debug.Log ("AdMob would show an interstitial"); }
	public static void ShowAdcolonyAd () { Debug.Log ("AdColony would show an ad"); }
}

public static class AdNetworkID_Android
{
	public static bool AlternateAd;
}
