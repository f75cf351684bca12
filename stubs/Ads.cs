// Stand-ins for the ad networks' SDKs (AdMob, Heyzap, Chartboost, Unity Ads): nothing is shown;
// each prints one line for what it would show or hide.
using System;
using UnityEngine;

namespace admob
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class Admob
	{
		static Admob instance;
		bool interstitialReady;

		public static Admob Instance()
		{
			return instance ?? (instance = new Admob());
		}

		public void initAdmob(string bannerId, string interstitialId) { Console.WriteLine("AdMob started"); }

		public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
		{
			Console.WriteLine("AdMob banner " + instanceName + " shown");
		}

		public void removeBanner(string instanceName) { Console.WriteLine("AdMob banner " + instanceName + " removed"); }
		/// <summary>
		/// Marks an ad ready at once, where the AdMob plugin loads over the network and becomes
		/// ready only when that load succeeds.
		/// </summary>
		public void loadInterstitial() { interstitialReady = true; }
		public bool isInterstitialReady() { return interstitialReady; }

		public void showInterstitial()
		{
			if (!interstitialReady) return;
			interstitialReady = false;
			Console.WriteLine("AdMob interstitial shown");
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int flags) { Console.WriteLine("Heyzap started"); }
	}

	public static class HZInterstitialAd
	{
		public static void Show() { Console.WriteLine("Heyzap interstitial shown"); }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static bool cached;

		public static void cacheInterstitial(CBLocation location) { cached = true; }
		public static bool hasInterstitial(CBLocation location) { return cached; }

		public static void showInterstitial(CBLocation location)
		{
			if (!cached) return;
			cached = false;
			Console.WriteLine("Chartboost interstitial shown");
		}

		public static void showMoreApps(CBLocation location) { Console.WriteLine("Chartboost more apps shown"); }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		// What the video network answers: set by a test or by the start's set command.
		public static bool ready = true;
		public static ShowResult result = ShowResult.Finished;

		/// <summary>
		/// Ignores the placement and answers the shared ready flag, unlike Unity Ads, which reports
		/// whether that placement has an ad loaded.
		/// </summary>
		public static bool IsReady(string placementId) { return ready; }

		public static void Show() { Console.WriteLine("Unity Ads video shown"); }

		// The video plays first, so its result comes in the next frame.
		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("Unity Ads video " + placementId + " shown");
			ShowResult answer = result;
			Engine.nextFrame.Add(() => options.resultCallback(answer));
		}
	}
}
