/*
 * Fronts several ad SDKs behind static calls that the rest of the game uses. Start initializes
 * each network with ids read from UserPreferences' static fields, so those fields must be filled
 * first. ShowNonIncentiveAd uses a fixed fallback order for each priority string and shows the
 * first provider that reports an ad ready. ShowIncentiveAd does the same for rewarded video across
 * two providers. Finished rewarded videos raise IncentiveAdReward. A nonzero RemoveAds PlayerPrefs
 * value suppresses the banner, the splash and non-rewarded ads, but not rewarded ones.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;
using GoogleMobileAds.Api;
using StartApp;

public class AdsNetwork : MonoBehaviour
{
	private static BannerView bannerView;
	private static InterstitialAd admobInterstitial;
	/// <summary>
	/// Set by the StartApp listener when an ad arrives and cleared as soon as a StartApp ad is
	/// shown, so it tracks whether a loaded interstitial is waiting.
	/// </summary>
	private static bool isStartappInterstitialLoaded = false;

	public delegate void AdReward();
	/// <summary>
	/// Raised with no arguments when a Unity Ads or Chartboost rewarded video completes; with no
	/// subscribers the null checks skip it.
	/// </summary>
	public static event AdReward IncentiveAdReward;

	/// <summary>
	/// One listener instance is reused for every StartApp load, so each reload reports into the
	/// same static flag.
	/// </summary>
	private static StartappAdEventListener startappAdEventListener = new StartappAdEventListener();

	public class StartappAdEventListener : StartAppWrapper.AdEventListener
	{
		public void onReceiveAd()
		{
			isStartappInterstitialLoaded = true;
		}

		/// <summary>
		/// A failed load leaves the flag false, so every show path skips StartApp until a later
		/// load succeeds.
		/// </summary>
		public void onFailedToReceiveAd()
		{
		}
	}

	/// <summary>
	/// Unity calls every Awake before any Start for objects loaded with the scene, which is what
	/// lets UserPreferences.Awake fill the ids these calls read.
	/// </summary>
	private void Start()
	{
		// Unity Ads
		InitializeUnityAdvertisement();

		//Admob
		LoadAdmobBanner();
		LoadAdmobInterstitial();

		// Startapp
		InitializeStartappSDK();
		LoadStartappInterstitial();

		// Chartboost
		CreateChartboostAppId();
		SetupChartboostDelegate();
		CacheChartboostInterstitial();
		CacheChartboostRewardedVideo();

		// AdColony
		ConfigureAdcolony();
	}

	/// <summary>
	/// Unity calls OnGUI for each GUI event, possibly several times a frame, so showSplash is
	/// requested repeatedly while ads are not removed.
	/// </summary>
	private void OnGUI()
	{
		ShowStartappSplash();
	}

	private void InitializeUnityAdvertisement()
	{
		if (Advertisement.isSupported)
		{
			Advertisement.Initialize(UserPreferences.unityGameId);
		}
	}

	private void LoadAdmobBanner()
	{
		// RemoveAds reads as 0 when the key is absent; any other value skips creating the banner,
		// leaving bannerView null so the Show, Hide and Destroy helpers do nothing.
		if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
		{
			bannerView = new BannerView(UserPreferences.admobBannerId, AdSize.Banner, AdPosition.Top);
			AdRequest request = new AdRequest.Builder().Build();
			bannerView.LoadAd(request);
		}
	}

	public static void ShowAdmobBanner()
	{
		if (bannerView != null)
		{
			bannerView.Show();
		}
	}

	public static void HideAdmobBanner()
	{
		if (bannerView != null)
		{
			bannerView.Hide();
		}
	}

	public static void DestroyAdmobBanner()
	{
		if (bannerView != null)
		{
			bannerView.Destroy();
		}
	}

	private void LoadAdmobInterstitial()
	{
        // A new interstitial is built on every call because the close handler below calls this
        // method again after each shown ad, so the next ad starts loading.
        admobInterstitial = new InterstitialAd(UserPreferences.admobInterstitialId);
        AdRequest request = new AdRequest.Builder().Build();
        admobInterstitial.LoadAd(request);
		admobInterstitial.OnAdClosed += HandleAdmobInterstitialOnAdClosed;

	}

	void HandleAdmobInterstitialOnAdClosed(object sender, System.EventArgs args)
	{
		LoadAdmobInterstitial();
	}

	private void InitializeStartappSDK()
	{
		StartAppWrapper.init();
	}

	private void LoadStartappBanner()
	{
		if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
		{
			StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);
		}
	}

	public static void RemoveStartappBanner()
	{
		StartAppWrapper.removeBanner();
	}

	private void ShowStartappSplash()
	{
		if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
		{
			StartAppWrapper.showSplash();
		}
	}

	private static void LoadStartappInterstitial()
	{
		StartAppWrapper.loadAd(startappAdEventListener);
	}

	private void CreateChartboostAppId()
	{
        Chartboost.CreateWithAppId(UserPreferences.chartboostAppId, UserPreferences.chartboostAppSignature);
	}

	private void SetupChartboostDelegate()
	{
		// Removing before adding keeps exactly one subscription even if this runs again, so one
		// completed video raises the reward once.
		Chartboost.didCompleteRewardedVideo -= HandleChartboostVideoReward;
		Chartboost.didCompleteRewardedVideo += HandleChartboostVideoReward;
	}

	private void CacheChartboostInterstitial()
	{
		Chartboost.cacheInterstitial(CBLocation.HomeScreen);
	}

	private void CacheChartboostRewardedVideo()
	{
		Chartboost.cacheRewardedVideo(CBLocation.HomeScreen);
	}

	private void ConfigureAdcolony()
	{
		AdColony.Configure(
			"version:1.0,store:google",
			UserPreferences.adcolonyAppId,
            UserPreferences.adcolonyZoneId
		);

		// Set up an event handler
		AdColony.OnVideoFinished = HandleAdcolonyVideoReward;
	}

	/// <summary>
	/// An unknown priority shows nothing, and a null one throws on Equals. admobInterstitial is
	/// created only in Start, so this needs Start to have run before any branch reaches its AdMob
	/// check. Example: with "startapp", no StartApp ad loaded and Unity Ads ready, the Unity ad is
	/// shown and nothing else is tried.
	/// </summary>
	public static void ShowNonIncentiveAd(string priority)
	{
		if (PlayerPrefs.GetInt("RemoveAds", 0) == 0)
		{
			if (priority.Equals("unity"))
			{
				if (Advertisement.IsReady())
				{
					Advertisement.Show();
				}
				else if (isStartappInterstitialLoaded)
				{
					StartAppWrapper.showAd();
					// Showing consumes the loaded StartApp ad, so the flag is cleared and a new
					// load starts; the flag turns true again only when the listener hears back.
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial();
				}
                else if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
				{
                    Chartboost.showInterstitial(CBLocation.HomeScreen);
				}
				else if(AdColony.IsVideoAvailable(UserPreferences.adcolonyZoneId))
				{
					AdColony.ShowVideoAd(UserPreferences.adcolonyZoneId);
				}
                else if (admobInterstitial.IsLoaded())
				{
					admobInterstitial.Show();
				}
			}
			else if (priority.Equals("admob"))
			{
                if (admobInterstitial.IsLoaded())
				{
					admobInterstitial.Show();
				}
                else if (Advertisement.IsReady())
				{
					Advertisement.Show();
				}
				else if (isStartappInterstitialLoaded)
				{
					StartAppWrapper.showAd();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial();
				}
                else if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
				{
                    Chartboost.showInterstitial(CBLocation.HomeScreen);
				}
                else if (AdColony.IsVideoAvailable(UserPreferences.adcolonyZoneId))
				{
					AdColony.ShowVideoAd(UserPreferences.adcolonyZoneId);
				}
			}
			else if (priority.Equals("startapp"))
			{
				if (isStartappInterstitialLoaded)
				{
					StartAppWrapper.showAd();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial();
				}
                else if (Advertisement.IsReady())
				{
					Advertisement.Show();
				}
                else if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
				{
                    Chartboost.showInterstitial(CBLocation.HomeScreen);
				}
                else if (AdColony.IsVideoAvailable(UserPreferences.adcolonyZoneId))
				{
					AdColony.ShowVideoAd(UserPreferences.adcolonyZoneId);
				}
                else if (admobInterstitial.IsLoaded())
				{
					admobInterstitial.Show();
				}
			}
			else if (priority.Equals("chartboost"))
			{
                // This order has no AdMob step, so it falls back only to Unity Ads, StartApp and
                // AdColony.
                if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
				{
                    Chartboost.showInterstitial(CBLocation.HomeScreen);
				}
                else if (Advertisement.IsReady())
				{
					Advertisement.Show();
				}
				else if (isStartappInterstitialLoaded)
				{
					StartAppWrapper.showAd();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial();
				}
                else if (AdColony.IsVideoAvailable(UserPreferences.adcolonyZoneId))
				{
					AdColony.ShowVideoAd(UserPreferences.adcolonyZoneId);
				}
			}
			else if(priority.Equals("adcolony"))
			{
				if (AdColony.IsVideoAvailable(UserPreferences.adcolonyZoneId))
				{
					AdColony.ShowVideoAd(UserPreferences.adcolonyZoneId);
				} 
				else if (Advertisement.IsReady())
				{
					Advertisement.Show();
				}
				else if (isStartappInterstitialLoaded)
				{
					StartAppWrapper.showAd();
					isStartappInterstitialLoaded = false;
					LoadStartappInterstitial();
				}
				else if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
				{
					Chartboost.showInterstitial(CBLocation.HomeScreen);
				}
				else if (admobInterstitial.IsLoaded())
				{
					admobInterstitial.Show();
				}
			}
		}
	}

	/// <summary>
	/// Unlike ShowNonIncentiveAd this ignores RemoveAds, and only "unity" and "chartboost" do
	/// anything. Unity Ads reports completion through the ShowOptions callback, Chartboost through
	/// the delegate set in SetupChartboostDelegate; both end in IncentiveAdReward.
	/// </summary>
	public static void ShowIncentiveAd(string priority)
	{
		if (priority.Equals("unity"))
		{
			if (Advertisement.IsReady("rewardedVideo"))
			{
				var options = new ShowOptions { resultCallback = HandleUnityAdvertisementReward };
				Advertisement.Show("rewardedVideo", options);
			}
             else if (Chartboost.hasRewardedVideo(CBLocation.HomeScreen))
			{
                Chartboost.showRewardedVideo(CBLocation.HomeScreen);
			}
		}
		else if (priority.Equals("chartboost"))
		{
            if (Chartboost.hasRewardedVideo(CBLocation.HomeScreen))
			{
                Chartboost.showRewardedVideo(CBLocation.HomeScreen);
			}
            else if (Advertisement.IsReady("rewardedVideo"))
			{
				var options = new ShowOptions { resultCallback = HandleUnityAdvertisementReward };
				Advertisement.Show("rewardedVideo", options);
			}
		}
	}

	private static void HandleUnityAdvertisementReward(ShowResult showResult)
	{
		// Only Finished raises the reward; Failed and Skipped return without raising anything.
		switch (showResult)
		{
			case ShowResult.Failed:
				break;
			case ShowResult.Skipped:
				break;
			case ShowResult.Finished:
				if (IncentiveAdReward != null)
				{
					IncentiveAdReward();
				}
				break;
		}
	}

	/// <summary>
	/// location and reward are ignored; each completed Chartboost rewarded video raises the event
	/// once.
	/// </summary>
	private static void HandleChartboostVideoReward(CBLocation location, int reward)
	{
		if (IncentiveAdReward != null)
		{
			IncentiveAdReward();
		}
	}

	private void HandleAdcolonyVideoReward(bool ad_was_shown)
	{
	}
}
