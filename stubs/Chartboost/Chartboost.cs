// Stand-in for the Chartboost SDK for Unity (ChartboostSDK): caching a location, once created with an app id, gives an ad there.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");
		private string name;

		private CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		/// <summary>
		/// Set by tests only: whether the network has an ad to give.
		/// </summary>
		public static bool hasAd = true;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		private static bool created;
		private static HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
		private static HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();

		public static void CreateWithAppId(string appId, string appSignature)
		{
			created = !string.IsNullOrEmpty(appId);
		}

		public static void cacheInterstitial(CBLocation location)
		{
			if (created)
			{
				interstitials.Add(location);
			}
		}

		public static void cacheRewardedVideo(CBLocation location)
		{
			if (created)
			{
				rewardedVideos.Add(location);
			}
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return hasAd && interstitials.Contains(location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return hasAd && rewardedVideos.Contains(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine("Chartboost: showed interstitial at " + location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			Console.WriteLine("Chartboost: showed rewarded video at " + location);
			didCompleteRewardedVideo?.Invoke(location, 1);
		}
	}
}
