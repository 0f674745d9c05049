/*
 * These tests call trigger and collision handlers directly through SendMessage instead of running
 * physics. They then read the static GlobalScripts flags, the ui buttons and panels, and the scene
 * player. StartLevel(0) runs first in the tests that need the player and ui.
 */
using UnityEngine;
using Xunit;

public class ZoneTests : GameTest
{
	[Fact]
	public void LeavingTheLandingBoxShowsTheBombAndMissileButtons()
	{
		StartLevel(0);
		GameObject box = new GameObject("LandingBox");
		box.AddComponent<LandBox>();
		Assert.False(ui.bombButton.activeSelf);
		// A collision exit by the player must reveal both weapon buttons, but only after a frame
		// is stepped.
		box.SendMessage("OnCollisionExit", new Collision { gameObject = scene.player });
		Engine.Frame(1f / 30f);
		Assert.True(ui.bombButton.activeSelf);
		Assert.True(ui.missileButton.activeSelf);
		box.SendMessage("OnCollisionEnter", new Collision { gameObject = scene.player });
		Assert.True(GlobalScripts.landingBoxFlag);
	}

	[Fact]
	public void CrashOnLandExplodesAndFails()
	{
		StartLevel(0);
		LandCollitionDead crash = scene.player.AddComponent<LandCollitionDead>();
		crash.player = scene.player;
		crash.Effect = new GameObject("Explosion");
		crash.fire = new GameObject("FireControls").AddComponent<fireContoller>();
		// An untagged collider leaves Mode at 0 and the fire controls active, and only the Land
		// tag starts the crash.
		scene.player.SendMessage("OnTriggerEnter", new GameObject("Sea").AddComponent<BoxCollider>());
		Assert.Equal(0, GlobalScripts.Mode);
		Assert.True(crash.fire.gameObject.activeSelf);
		GameObject land = new GameObject("Land");
		land.tag = "Land";
		scene.player.SendMessage("OnTriggerEnter", land.AddComponent<BoxCollider>());
		Engine.Frame(1f / 30f);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.False(crash.fire.gameObject.activeSelf);
		Assert.Equal(0f, GlobalScripts.damage_player);
		// Unity's bool conversion is false for a destroyed object, so this checks that the player
		// was destroyed.
		Assert.False(scene.player);
		Engine.Frame(1f / 30f);
		// The dead panel appears one frame later than the explosion.
		Assert.True(ui.Dead_Panel.activeSelf);
	}

	[Fact]
	public void IslandTakesTheFlagOnceAndGivesItBackOnLeaving()
	{
		Collider dead = new GameObject("DeadCollider").AddComponent<BoxCollider>();
		dead.tag = "DeadCollider";
		GameObject first = new GameObject("Island1");
		first.AddComponent<island>();
		GameObject second = new GameObject("Island2");
		second.AddComponent<island>();
		// Leaving without having entered still sets Denstorny_flag to true.
		second.SendMessage("OnTriggerExit", dead);
		Assert.True(GlobalScripts.Denstorny_flag);
		first.SendMessage("OnTriggerEnter", dead);
		Assert.True(GlobalScripts.island_flag);
		Assert.False(GlobalScripts.Denstorny_flag);
		second.SendMessage("OnTriggerEnter", dead);
		second.SendMessage("OnTriggerExit", dead);
		// While the first island holds the flag, an enter and exit on the second island leave it
		// false.
		Assert.False(GlobalScripts.Denstorny_flag);
		first.SendMessage("OnTriggerExit", dead);
		Assert.True(GlobalScripts.Denstorny_flag);
		second.SendMessage("OnTriggerEnter", dead);
		first.SendMessage("OnTriggerExit", dead);
		// After the second island enters, another exit by the first island leaves the flag false.
		Assert.False(GlobalScripts.Denstorny_flag);
	}
}
