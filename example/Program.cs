// The start: plays one level on the stand-in engine, as Unity would run the level's scene.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		int level = 0;
		// An argument that is not a whole number from 0 to 4 exits with 1; "7" parses but fails
		// the range check, and with no argument the level stays 0.
		if (args.Length > 0 && !(int.TryParse(args[0], out level) && level >= 0 && level < 5))
		{
			Console.WriteLine("The level index must be 0 to 4.");
			return 1;
		}
		GlobalScripts.CurrLevelIndex = level;
		LevelScene scene = new LevelScene();
		GameUI ui = scene.ui;
		// The first frame runs every script's Awake and Start before any label is read.
		Engine.Frame(1f / 30f);
		Console.WriteLine(ui.levelLabel.text + ": " + ui.uiLabel_other.text);
		Console.WriteLine("Bullets " + ui.bulletLimitLabel.text + ", missiles " + ui.missileLimitLabel.text + ", targets " + GlobalScripts.LevelTargetCount);
		int ring = 0;
		GameObject[] endPanels = new GameObject[] { ui.Dead_Panel, ui.Succes_Panel, ui.LastCompleate_Panel };
		// Just under 18,000 frames, ten minutes at 30 a second, run unless an end panel appears
		// first.
		for (int frame = 1; frame < 30 * 600; frame++)
		{
			Engine.Frame(1f / 30f);
			GameObject endPanel = Array.Find(endPanels, p => p.activeSelf);
			if (endPanel != null)
			{
				Console.WriteLine(endPanel.name + (endPanel == ui.Dead_Panel ? ": " + ui.failedText.text : string.Empty));
				return 0;
			}
			// Every 150 frames, five seconds of play, the next ring is flown through until all
			// three are passed.
			if (GlobalScripts.gameState == GlobalScripts.GameState.GamePlaying && frame % 150 == 0)
			{
				Console.WriteLine("Time " + ui.timeUILabel.text);
				if (ring < scene.rings.Length)
				{
					scene.FlyThrough(ring++);
					Console.WriteLine("Ring " + ring + " passed: " + ui.ringsRemaining + " rings and " + GlobalScripts.LevelTargetCount + " targets left");
				}
			}
		}
		return 0;
	}
}
