// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): initialising with a game id gives it a video to show.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>
		/// Set by tests only: whether the network has an ad to give, and how a shown video ends.
		/// </summary>
		public static bool hasAd = true;
		public static ShowResult result = ShowResult.Finished;
		private static bool initialized;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId)
		{
			initialized = !string.IsNullOrEmpty(gameId);
		}

		public static bool IsReady(string placementId = "video")
		{
			return initialized && hasAd;
		}

		public static void Show(string placementId = "video", ShowOptions options = null)
		{
			Console.WriteLine("Unity Ads: showed " + placementId + " (" + result + ")");
			options?.resultCallback?.Invoke(result);
		}
	}
}
