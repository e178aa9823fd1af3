using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : SceneTest
{
	/// <summary>
	/// The five network names passed as priority in these tests. The RemoveAds test loops over
	/// every one of them.
	/// </summary>
	private static readonly string[] priorities = { "unity", "admob", "startapp", "chartboost", "adcolony" };

	[Fact]
	public void PublisherProfileSetsIdsAndStoreLinks()
	{
		// UserPreferences keeps these in statics, and SceneTest does not reset them. Blanking them
		// first makes sure the asserts see values set by this Load, not left over from an earlier
		// test.
		UserPreferences.unityGameId = UserPreferences.moreAppsLink = UserPreferences.rateUsLink = string.Empty;
		Load(1);
		Assert.Equal("YOUR_UNITY_GAME_ID", UserPreferences.unityGameId);
		Assert.Equal("https://play.google.com/store/apps/developer?id=Sample+Publisher+Three", UserPreferences.moreAppsLink);
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.game.three", UserPreferences.rateUsLink);
	}

	[Fact]
	public void StartUpLoadsTheBannerAndShowsTheSplashOnce()
	{
		Load(1);
		// 50 frames of 0.02s at time scale 1. This gives Start, and any timer due within one
		// second, the chance to run.
		Engine.RunFrames(1f);
		Assert.Equal(1, Count("AdMob: banner YOUR_ADMOB_BANNER_ID loaded at Top"));
		Assert.Equal(1, Count("StartApp: splash shown"));
	}

	[Fact]
	public void RemoveAdsShowsNoBannerSplashOrInterstitial()
	{
		PlayerPrefs.SetInt("RemoveAds", 1);
		Load(1);
		Engine.RunFrames(1f);
		foreach (string priority in priorities)
		{
			AdsNetwork.ShowNonIncentiveAd(priority);
		}
		// The output has been captured since the constructor. Empty output means no banner load,
		// splash, ad, sound or log line was printed at all.
		Assert.Equal(string.Empty, output.ToString());
	}

	[Theory]
	[InlineData("unity", "Unity Ads: showed video")]
	[InlineData("admob", "AdMob: showed interstitial")]
	[InlineData("startapp", "StartApp: showed interstitial")]
	[InlineData("chartboost", "Chartboost: showed interstitial")]
	// The profile names no AdColony zone, so AdColony has no video and the next network shows.
	[InlineData("adcolony", "Unity Ads: showed video")]
	public void InterstitialShowsTheFirstNetworkWithAnAd(string priority, string shown)
	{
		Load(1);
		AdsNetwork.ShowNonIncentiveAd(priority);
		Assert.Equal(1, Count(shown));
		Assert.Equal(1, Count("showed"));
	}

	[Theory]
	[InlineData("unity", "StartApp: showed interstitial")]
	[InlineData("admob", "Unity Ads: showed video")]
	[InlineData("chartboost", "Unity Ads: showed video")]
	public void InterstitialFallsBackWhenTheFirstChoiceHasNoAd(string priority, string shown)
	{
		// For each first choice, the data pins which network the fallback reaches. With unity off,
		// StartApp shows. With admob or chartboost off, Unity Ads shows.
		Advertisement.hasAd = priority != "unity";
		InterstitialAd.hasAd = priority != "admob";
		Chartboost.hasAd = priority != "chartboost";
		Load(1);
		AdsNetwork.ShowNonIncentiveAd(priority);
		Assert.Equal(1, Count(shown));
		Assert.Equal(1, Count("showed"));
	}

	[Fact]
	public void ClosedAdmobInterstitialLoadsTheNext()
	{
		Load(1);
		AdsNetwork.ShowNonIncentiveAd("admob");
		AdsNetwork.ShowNonIncentiveAd("admob");
		Assert.Equal(2, Count("AdMob: showed interstitial"));
	}

	[Theory]
	[InlineData("unity", "Unity Ads: showed rewardedVideo")]
	[InlineData("chartboost", "Chartboost: showed rewarded video")]
	public void FinishedRewardedVideoGrantsTheRewardOnce(string priority, string shown)
	{
		// A restart loads the scene again; the reward is still granted once.
		Load(1);
		// Engine.Clear drops the first scene's objects, but static events keep their handlers. A
		// second subscription made on reload would show up as two rewards.
		Load(1);
		AdsNetwork.ShowIncentiveAd(priority);
		Assert.Equal(1, Count(shown));
		Assert.Equal(1, rewards);
	}

	[Theory]
	[InlineData("unity", "Chartboost: showed rewarded video")]
	[InlineData("chartboost", "Unity Ads: showed rewardedVideo")]
	public void RewardedVideoFallsBackToTheOtherNetwork(string priority, string shown)
	{
		Advertisement.hasAd = priority != "unity";
		Chartboost.hasAd = priority != "chartboost";
		Load(1);
		AdsNetwork.ShowIncentiveAd(priority);
		Assert.Equal(1, Count(shown));
		Assert.Equal(1, rewards);
	}

	[Theory]
	[InlineData(ShowResult.Skipped)]
	[InlineData(ShowResult.Failed)]
	public void SkippedOrFailedVideoGrantsNoReward(ShowResult result)
	{
		// Show still prints its line and passes this result to resultCallback. Only the reward
		// must be withheld.
		Advertisement.result = result;
		Load(1);
		AdsNetwork.ShowIncentiveAd("unity");
		Assert.Equal(1, Count("Unity Ads: showed rewardedVideo"));
		Assert.Equal(0, rewards);
	}

	[Fact]
	public void BannerCallsReachTheBanners()
	{
		Load(1);
		AdsNetwork.ShowAdmobBanner();
		AdsNetwork.HideAdmobBanner();
		AdsNetwork.DestroyAdmobBanner();
		AdsNetwork.RemoveStartappBanner();
		Assert.Equal(1, Count("AdMob: banner shown"));
		Assert.Equal(1, Count("AdMob: banner hidden"));
		Assert.Equal(1, Count("AdMob: banner destroyed"));
		Assert.Equal(1, Count("StartApp: banner removed"));
	}
}
