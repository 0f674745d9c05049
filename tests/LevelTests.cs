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
		// With this ring untagged before the first frame, the target count expected below is 2,
		// not 3.
		scene.rings[2].tag = "Untagged";
		// The scene is built by hand rather than with StartLevel so the tag change lands before
		// Start runs.
		Engine.Frame(1f / 30f);
		Assert.Equal(MoPubAds._interstitialOnGpEndId, MoPubAds.loadedAd);
		Assert.False(MoPubAds.bannerShown);
		Assert.Equal("Level2", ui.levelLabel.text);
		Assert.True(ui.levels[1].activeSelf);
		Assert.Equal("Low Fuel in F 16! Provide fuel to F 16 immediately. Good luck pilot!!", ui.uiLabel_other.text);
		// Level index 1 reads the second entries of LevelScene's arrays: 150 bullets and 6
		// missiles.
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
		// Alpha3 is the third key, so the zero-based index expected is 2.
		Input.heldKeys.Add(KeyCode.Alpha3);
		Engine.Frame(1f / 30f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(2, GlobalScripts.CurrLevelIndex);
	}

	[Fact]
	public void BriefingEndsInPlayAfterTwentySeconds()
	{
		StartLevel(0);
		// 19.5 seconds plus the first frame is still inside the briefing; one more second passes
		// 20.
		Run(19.5f);
		Assert.False(ui.Every_Panel.activeSelf);
		Run(1f);
		Assert.Equal(GlobalScripts.GameState.GamePlaying, GlobalScripts.gameState);
		Assert.True(ui.Every_Panel.activeSelf && ui.radarSystem.activeSelf && ui.cMainCamera.activeSelf);
		Assert.False(ui.otherAudioSource.isPlaying);
	}

	[Fact]
	public void TimerCountsDownWarnsThreeTimesThenTimesOver()
	{
		StartLevel(0);
		Run(20.5f);
		// The limit is changed after play began; 75.5 seconds is expected to read 01:15, the half
		// second dropped.
		ui.timeLimit[0] = 75.5f;
		Engine.Frame(1f / 30f);
		Assert.Equal("01:15", ui.timeUILabel.text);
		// Within 0.2 seconds of a 10-second limit the label should fade and one warning sound;
		// three have sounded after 2.5 more seconds, and no more follow.
		ui.timeLimit[0] = 10f;
		Run(0.2f);
		Assert.True(ui.timeUILabel.color.a < 1f);
		Assert.Single(ui.timeAudioSource.played);
		Run(2.5f);
		Assert.Equal(3, ui.timeAudioSource.played.Count);
		// Nine more seconds passes the 10-second limit, so the failure panel with "Time Over!" is
		// expected.
		Run(9f);
		Assert.Equal(3, ui.timeAudioSource.played.Count);
		Assert.True(ui.Dead_Panel.activeSelf);
		Assert.Equal("Time Over!", ui.failedText.text);
	}

	[Fact]
	public void LevelFourFailsTwoSecondsEarlyWhileTargetsRemain()
	{
		StartLevel(3);
		Run(20.5f);
		// A 2.5-second limit on level index 3 is expected to fail within one second, with "Time is
		// up" rather than "Time Over!".
		ui.timeLimit[3] = 2.5f;
		Run(1f);
		Assert.True(ui.Dead_Panel.activeSelf);
		Assert.Equal("Time is up", ui.failedText.text);
	}

	[Fact]
	public void PauseStopsTheGameAndResumeUndoesIt()
	{
		StartLevel(0);
		Run(20.5f);
		ui.StopFunc();
		Engine.Frame(1f / 30f);
		Assert.True(ui.Pause_Panel.activeSelf && MoPubAds.bannerShown);
		Assert.Equal(ui.uiLabel_other.text, ui.berifLabel.text);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(scene.player.GetComponent<PlayerController>().Active);
		Assert.Equal(0f, Time.timeScale);
		// No frame runs before these checks, so Resume_Button is expected to undo the pause at
		// once.
		ui.Resume_Button();
		Assert.False(ui.Pause_Panel.activeSelf || MoPubAds.bannerShown);
		Assert.True(ui.Every_Panel.activeSelf && ui.Speed_Panel.activeSelf && ui.radarSystem.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, GlobalScripts.Mode);
		Assert.True(scene.player.GetComponent<PlayerController>().Active);
	}

	[Fact]
	public void PauseWithSoundOffLeavesTheVolume()
	{
		StartLevel(0);
		GlobalScripts.soundBool = false;
		// With sound off, a volume of 0.5 should survive the pause, where sound on drops it to 0.
		AudioListener.volume = 0.5f;
		ui.StopFunc();
		Engine.Frame(1f / 30f);
		Assert.True(ui.Pause_Panel.activeSelf);
		Assert.Equal(0.5f, AudioListener.volume);
	}

	[Fact]
	public void FailureScreenIsSetUpOnce()
	{
		StartLevel(0);
		GlobalScripts.failedText = "Crashed";
		ui.GameOver();
		Engine.Frame(1f / 30f);
		Assert.True(ui.Dead_Panel.activeSelf && ui.deadCamera.activeSelf);
		Assert.Equal("Crashed", ui.failedText.text);
		Assert.Equal(1, MoPubAds.adsShown);
		// Hiding the panel and running a frame checks the failure screen is not set up again, with
		// no second ad.
		ui.Dead_Panel.SetActive(false);
		Engine.Frame(1f / 30f);
		Assert.False(ui.Dead_Panel.activeSelf);
		Assert.Equal(1, MoPubAds.adsShown);
	}

	[Fact]
	public void FailureAndSuccessInOneFrameShowTheFailureOnly()
	{
		StartLevel(0);
		// Both outcomes are raised before one frame; only failure is expected, and the index does
		// not advance.
		ui.GameOver();
		GlobalScripts.Levelsuccesflag = true;
		Engine.Frame(1f / 30f);
		Assert.True(ui.Dead_Panel.activeSelf);
		Assert.False(ui.Succes_Panel.activeSelf);
		Assert.Equal(0, GlobalScripts.CurrLevelIndex);
	}

	[Fact]
	public void SuccessKeepsTheLevelForReplayAndNextLevelAdvancesAndKeepsTheHighest()
	{
		StartLevel(1);
		GlobalScripts.Levelsuccesflag = true;
		Engine.Frame(1f / 30f);
		Assert.True(ui.Succes_Panel.activeSelf);
		Assert.Equal(0, MoPubAds.adsShown);
		// Replay keeps index 1; Next_Level saves level_num as 2, but a saved 4 is not lowered.
		ui.Replay_Button();
		Assert.Equal(1, GlobalScripts.CurrLevelIndex);
		ui.Next_Level();
		Assert.Equal("AllLevels", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("level_num"));
		PlayerPrefs.SetInt("level_num", 4);
		ui.Next_Level();
		Assert.Equal(4, PlayerPrefs.GetInt("level_num"));
	}

	[Fact]
	public void SuccessOnTheLastLevelShowsTheLastPanelAndTheAdOnAndroid()
	{
		// Set before StartLevel; success ads are expected only on Android, as the other success
		// test sees none.
		Application.platform = RuntimePlatform.Android;
		StartLevel(4);
		GlobalScripts.Levelsuccesflag = true;
		Engine.Frame(1f / 30f);
		Assert.True(ui.LastCompleate_Panel.activeSelf);
		Assert.False(ui.Succes_Panel.activeSelf);
		Assert.Equal(4, GlobalScripts.CurrLevelIndex);
		Assert.Equal(1, MoPubAds.adsShown);
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes()
	{
		StartLevel(0);
		// Main loads LevelSelect by name and Menu loads scene 0 by index; Replay also clears the
		// success flag.
		ui.Main_Button();
		Assert.Equal("LevelSelect", Application.loadedLevelName);
		ui.Menu_Button();
		Assert.Equal(0, Application.loadedLevel);
		GlobalScripts.Levelsuccesflag = true;
		ui.Replay_Button();
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.False(GlobalScripts.Levelsuccesflag);
		Assert.Equal(1, MoPubAds.adsShown);
	}

	[Fact]
	public void HudShowsGaugesAndLandingAids()
	{
		StartLevel(0);
		// Damage 40 should fill the player bar to 0.4; with no targets left the weapon buttons and
		// landing aids show.
		GlobalScripts.damage_player = 40f;
		GlobalScripts.currEnemyHealth = 150;
		GlobalScripts.changGGFlag = true;
		GlobalScripts.landingBoxFlag = false;
		GlobalScripts.LevelTargetCount = 0;
		Engine.Frame(1f / 30f);
		Assert.Equal(0.4f, ui.player_healthbar.fillAmount, 4);
		Assert.InRange(ui.enemy_healthbar.fillAmount, 0.5f, 0.99f);
		Assert.True(ui.double_collider.activeSelf && ui.parkking_up.activeSelf && ui.parkking_down.activeSelf);
		Assert.True(ui.bombButton.activeSelf && ui.missileButton.activeSelf);
	}

	[Fact]
	public void RefuelButtonStartsTheCylinderAndShowsTheFuelBar()
	{
		StartLevel(2);
		// Level index 2 uses Cylinder3, whose "Take 001" animation is expected at speed 0.1.
		ui.onOilButtonClick();
		Assert.Equal("fuel1", ui.feulButton.normalSprite);
		Assert.False(ui.feulButton.GetComponent<BoxCollider>().enabled);
		Assert.Equal(0.1f, ui.cylinder[2].animation["Take 001"].speed);
		Assert.True(ui.cylinder[2].animation.isPlaying && ui.healthbar.activeSelf);
	}

	[Fact]
	public void GunSoundsPlayAndStop()
	{
		StartLevel(0);
		ui.SoundFunc(1);
		// The clip lands on the AudioSource that LevelScene adds to the GameUI object.
		Assert.Equal(ui.SoundGun[1], ui.audio.clip);
		Assert.True(ui.audio.isPlaying);
		ui.StopSoundFunc(1);
		Assert.False(ui.audio.isPlaying);
	}
}
