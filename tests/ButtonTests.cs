using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ButtonTests : SceneTest
{
	[Fact]
	public void PauseAndResume()
	{
		GameplayScene scene = Load(1);
		scene.gamePlayUI.pause();
		Assert.True(scene.gamePlayUI.pausePanel.activeSelf);
		// Pause leaves time scale near zero, not exactly zero, so the test checks for a value
		// below 0.001.
		Assert.True(Time.timeScale < 0.001f);
		scene.gamePlayUI.resume();
		Assert.False(scene.gamePlayUI.pausePanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("pauseRestart", 1, 3, 0, "AdMob: showed interstitial")]
	[InlineData("pauseMainMenu", 0, 3, 0, "Unity Ads: showed video")]
	[InlineData("levelEndMainMenu", 0, 3, 0, null)]
	[InlineData("levelCompRestart", 1, 2, 0, null)]
	[InlineData("levelFailRestart", 1, 3, 0, null)]
	[InlineData("next", 0, 3, 1, null)]
	public void RestartAndLeaveLoadTheirScene(string button, int sceneIndex, int levelno, int levelselection, string ad)
	{
		GameplayScene scene = Load(3);
		// This mimics a paused game, so each button is checked for bringing time scale back to 1.
		Time.timeScale = 0.000001f;
		// The handler is called by name through reflection, one data row per button.
		typeof(GamePlayUI).GetMethod(button).Invoke(scene.gamePlayUI, null);
		Assert.Equal(sceneIndex, SceneManager.requestedScene);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(levelno, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(levelselection, PlayerPrefs.GetInt("levelselection"));
		Assert.Equal(ad == null ? 0 : 1, Count("showed"));
		// When ad is null, this checks "showed" again, expecting 0. Otherwise the line above has
		// already shown that the named network is the only one that showed.
		Assert.Equal(ad == null ? 0 : 1, Count(ad ?? "showed"));
	}

	[Fact]
	public void SkipObjectiveShowsTheTimer()
	{
		GameplayScene scene = Load(1);
		scene.gamePlayUI.skipObjective();
		Assert.False(scene.gamePlayUI.objectivPanel.activeSelf);
		Assert.True(scene.gamePlayUI.timer.activeSelf);
	}

	[Fact]
	public void RateUsOpensTheProfileLinkAndNoCloses()
	{
		GameplayScene scene = Load(1);
		// Load leaves rateUsPanel inactive, so it is switched on before each of rateUS and no, to
		// see that each one closes it.
		scene.gamePlayUI.rateUsPanel.SetActive(true);
		scene.gamePlayUI.rateUS();
		Assert.Equal(1, Count("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.game.three"));
		Assert.False(scene.gamePlayUI.rateUsPanel.activeSelf);
		scene.gamePlayUI.rateUsPanel.SetActive(true);
		scene.gamePlayUI.no();
		Assert.False(scene.gamePlayUI.rateUsPanel.activeSelf);
	}

	[Fact]
	public void PromotionOpensItsStoreLink()
	{
		GameplayScene scene = Load(1);
		scene.gamePlayUI.s_promotionTaxi();
		Assert.Equal(1, Count("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.promo.b.taxi"));
	}

	[Fact]
	public void ClickPlaysTheButtonSound()
	{
		GameplayScene scene = Load(1);
		scene.gamePlayUI.no();
		Assert.Equal(1, Count("AudioSource.Play: SoundManager"));
	}
}
