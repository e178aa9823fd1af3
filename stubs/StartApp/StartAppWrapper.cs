// Stand-in for the StartApp SDK for Unity (StartApp): once initialised, every load gives an interstitial.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public interface AdEventListener
		{
			void onReceiveAd();
			void onFailedToReceiveAd();
		}

		public enum BannerType
		{
			AUTOMATIC
		}

		public enum BannerPosition
		{
			TOP
		}

		private static bool initialized;
		private static bool loaded;
		private static bool splashShown;

		/// <summary>
		/// The splash shows once after each init.
		/// </summary>
		public static void init()
		{
			initialized = true;
			splashShown = false;
		}

		public static void loadAd(AdEventListener listener)
		{
			loaded = initialized;
			if (loaded)
			{
				// Calls the listener at once; the SDK does after an asynchronous load.
				listener.onReceiveAd();
			}
			else
			{
				listener.onFailedToReceiveAd();
			}
		}

		public static void showAd()
		{
			if (loaded)
			{
				Console.WriteLine("StartApp: showed interstitial");
				loaded = false;
			}
		}

		public static void showSplash()
		{
			if (!splashShown)
			{
				Console.WriteLine("StartApp: splash shown");
				splashShown = true;
			}
		}

		public static void addBanner(BannerType type, BannerPosition position)
		{
			Console.WriteLine("StartApp: banner " + type + " added at " + position);
		}

		public static void removeBanner()
		{
			Console.WriteLine("StartApp: banner removed");
		}
	}
}
