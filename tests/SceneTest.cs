using System;
using System.IO;
using System.Text.RegularExpressions;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new run of the game: nothing saved, time at 1, every network with an ad,
/// what the stand-ins print caught in output, and the rewards granted counted.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected StringWriter output = new StringWriter();
	protected int rewards;
	private TextWriter console = Console.Out;

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		SceneManager.requestedScene = null;
		Advertisement.hasAd = true;
		Advertisement.result = ShowResult.Finished;
		InterstitialAd.hasAd = true;
		Chartboost.hasAd = true;
		AdsNetwork.IncentiveAdReward += Reward;
		Console.SetOut(output);
	}

	private void Reward()
	{
		rewards++;
	}

	protected GameplayScene Load(int levelno)
	{
		PlayerPrefs.SetInt("levelno", levelno);
		return GameplayScene.Load();
	}

	protected int Count(string text)
	{
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}

	public void Dispose()
	{
		Console.SetOut(console);
		AdsNetwork.IncentiveAdReward -= Reward;
	}
}
