// Stand-in for the AdColony SDK for Unity (global namespace): a video is there only for a zone it was configured with.
using System;
using System.Linq;

public static class AdColony
{
	public static Action<bool> OnVideoFinished;
	private static string[] zones = new string[0];

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		zones = zoneIds;
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return !string.IsNullOrEmpty(zoneId) && zones.Contains(zoneId);
	}

	public static void ShowVideoAd(string zoneId)
	{
		Console.WriteLine("AdColony: showed video in zone " + zoneId);
		OnVideoFinished?.Invoke(true);
	}
}
