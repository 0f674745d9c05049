using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	[Fact]
	public void LevelStartShowsTheBriefingLimitsAndTargets()
	{
		GlobalScripts.CurrLevelIndex = 1;
		scene = new LevelScene();
		ui = scene.ui;
		scene.rings[2].tag = "Untagged";
		Engine.Frame(1f / 30f);
		Assert.Equal(MoPubAds._interstitialOnGpEndId, MoPubAds.loadedAd);
		Assert.False(MoPubAds.bannerShown);
		Assert.Equal("Level2", ui.levelLabel.text);
		Assert.True(ui.levels[1].activeSelf);
		Assert.Equal("Low Fuel in F 16! Provide fuel to F 16 immediately. Good luck pilot!!", ui.uiLabel_other.text);
		Assert.Equal("150", ui.bulletLimitLabel.text);
		Assert.Equal("6", ui.missileLimitLabel.text);
		Assert.False(ui.Every_Panel.activeSelf);
		Assert.Equal(2, GlobalScripts.LevelTargetCount);
		Assert.Equal(100f, GlobalScripts.damage_player);
		Assert.True(ui.otherAudioSource.isPlaying);
		Assert.Equal(ui.typeSound, ui.otherAudioSource.clip);
	}

	[Fact]
	public void HeldLevelKeyLoadsThatLevel()
	{
		StartLevel(0);
		Input.heldKeys.Add(KeyCode.Alpha3);
		Engine.Frame(1f / 30f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(2, GlobalScripts.CurrLevelIndex);
	}
}
