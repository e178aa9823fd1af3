/*
 * Tests for the level flow: setup from levelno, completion once checkTotalDestroyedObject has been
 * called as many times as the target needs, and failure. Engine.RunFrames moves game time forward
 * so the delayed panels and ads fire. Each pair of RunFrames calls brackets a delay. For example,
 * the success panel appears between 2.4 and 2.6 seconds after the last hit, and the ad appears
 * before 5.6 seconds.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	private static void DestroyObjects(GameplayScene scene, int count)
	{
		for (int i = 0; i < count; i++)
		{
			// Each call stands for one destroyed object, as a hit would report it.
			scene.gamePlaymanager.checkTotalDestroyedObject();
		}
	}

	// The scene adds LevelsManager before GamePlaymanager, so its Start runs first. Outside 1-10
	// the limit keeps its inspector value, every kind stays empty and the character stays put.
	[Theory]
	[InlineData(3, 3, "phoneboth", 30f)]
	[InlineData(11, 0, "", 0f)]
	public void LevelIsSetUpFromLevelno(int levelno, int limit, string kind, float x)
	{
		GameplayScene scene = Load(levelno);
		LevelsManager level = scene.levelsManager;
		Assert.Equal(limit, level.destroyObjectLimit);
		Assert.Equal(kind, level.mailbox + level.phoneboth + level.tree + level.humen + level.streetlight);
		// Level 3 puts the character at x 30, which is characterSpawnPoint[2] (10 × (2 + 1)). For
		// level 11 the character stays at the default 0.
		Assert.Equal(x, scene.gamePlaymanager.character.transform.position.x);
	}

	[Fact]
	public void TargetReachedCompletesLevelThenShowsAdAndFreezes()
	{
		GameplayScene scene = Load(1);
		DestroyObjects(scene, 2);
		Engine.RunFrames(2.4f);
		Assert.False(scene.gamePlayUI.successPanel.activeSelf);
		Engine.RunFrames(0.2f);
		Assert.True(scene.gamePlayUI.successPanel.activeSelf);
		Assert.True(scene.gamePlayUI.rateUsPanel.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(2, PlayerPrefs.GetInt("totallevels"));
		Assert.Equal(0, Count("showed"));
		// This makes 5.6 seconds in all. By then the video has shown exactly once and time is
		// frozen.
		Engine.RunFrames(3f);
		Assert.Equal(1, Count("Unity Ads: showed video"));
		Assert.Equal(1, Count("showed"));
		Assert.True(Time.timeScale < 0.001f);
	}

	[Theory]
	[InlineData(4, true)]
	[InlineData(2, false)]
	public void RateUsShowsOnlyAfterLevelsOneAndFour(int levelno, bool rateUs)
	{
		GameplayScene scene = Load(levelno);
		// The limit is read after Load, because the target comes from levelno when the scene
		// starts.
		DestroyObjects(scene, scene.levelsManager.destroyObjectLimit);
		Engine.RunFrames(2.6f);
		Assert.True(scene.gamePlayUI.successPanel.activeSelf);
		Assert.Equal(rateUs, scene.gamePlayUI.rateUsPanel.activeSelf);
	}

	[Fact]
	public void HitsPastTheTargetDoNotCompleteAgain()
	{
		GameplayScene scene = Load(1);
		// The third hit is past the target of 2. The asserts check that only one completion, one
		// ad and one level step happen, leaving levelno at 2 rather than 3.
		DestroyObjects(scene, 3);
		Engine.RunFrames(6f);
		DestroyObjects(scene, 1);
		Engine.RunFrames(6f);
		Assert.Equal(2, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(1, Count("Debug.Log: complete"));
		Assert.Equal(1, Count("showed"));
	}

	[Fact]
	public void ReplayingALowerLevelKeepsTotallevels()
	{
		// Finishing level 1 raises levelno to 2 but must not lower the saved total of 5.
		PlayerPrefs.SetInt("totallevels", 5);
		GameplayScene scene = Load(1);
		DestroyObjects(scene, 2);
		Engine.RunFrames(2.6f);
		Assert.Equal(2, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(5, PlayerPrefs.GetInt("totallevels"));
	}

	[Fact]
	public void FailShowsPanelAndAdmobInterstitialOnce()
	{
		GameplayScene scene = Load(2);
		scene.gamePlaymanager.levelFail();
		// A second failure must add no second log line, panel or ad.
		scene.gamePlaymanager.levelFail();
		Engine.RunFrames(2.9f);
		Assert.True(scene.gamePlayUI.failPanel.activeSelf);
		Assert.Equal(0, Count("showed"));
		// This makes 3.1 seconds in all. The AdMob interstitial follows the fail panel within that
		// time.
		Engine.RunFrames(0.2f);
		Assert.Equal(1, Count("Debug.Log: fail"));
		Assert.Equal(1, Count("AdMob: showed interstitial"));
		Assert.Equal(1, Count("showed"));
		Assert.True(Time.timeScale < 0.001f);
	}
}
