// Stand-in for the Google Mobile Ads SDK for Unity (GoogleMobileAds.Api): loading with an ad unit id gives an ad.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition
	{
		Top
	}

	public class BannerView
	{
		private string adUnitId;
		private AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("AdMob: banner " + adUnitId + " loaded at " + position);
		}

		public void Show()
		{
			Console.WriteLine("AdMob: banner shown");
		}

		public void Hide()
		{
			Console.WriteLine("AdMob: banner hidden");
		}

		public void Destroy()
		{
			Console.WriteLine("AdMob: banner destroyed");
		}
	}

	/// <summary>
	/// One load gives one ad: a shown interstitial is closed at once and must be loaded again.
	/// </summary>
	public class InterstitialAd
	{
		/// <summary>
		/// Set by tests only: whether the network has an ad to give.
		/// </summary>
		public static bool hasAd = true;
		public event EventHandler<EventArgs> OnAdClosed;
		private string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = hasAd && !string.IsNullOrEmpty(adUnitId);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Console.WriteLine("AdMob: showed interstitial " + adUnitId);
			loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
