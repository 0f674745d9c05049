using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a clean stand-in engine, with the game's shared state as a new run has it.
/// </summary>
public abstract class GameTest
{
	protected LevelScene scene;

	protected GameUI ui;

	protected GameTest()
	{
		Engine.Reset();
		MoPubAds.bannerShown = false;
		MoPubAds.loadedAd = null;
		MoPubAds.adsShown = 0;
		GlobalScripts.soundBool = true;
		GlobalScripts.Denstorny_flag = true;
		GlobalScripts.changGGFlag = false;
	}

	/// <summary>
	/// Builds the example's scene at the level index and runs its first frame.
	/// </summary>
	protected void StartLevel(int level)
	{
		GlobalScripts.CurrLevelIndex = level;
		scene = new LevelScene();
		ui = scene.ui;
		Engine.Frame(1f / 30f);
	}

	protected static void Run(float seconds)
	{
		for (float t = 0f; t < seconds; t += 1f / 30f)
		{
			Engine.Frame(1f / 30f);
		}
	}
}
