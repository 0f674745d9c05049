/*
 * Each test builds bare GameObjects, adds one game component, sets its public fields directly,
 * steps the engine with Engine.Frame and then checks tags, positions, parents or active states.
 * The tests share only the GameTest base, so each one wires up its own collaborators before the
 * first frame.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : GameTest
{
	[Fact]
	public void LevelFourTagsItsEnemiesAndShowsThemOnTheMap()
	{
		InitLevel4 init = new GameObject("Level4").AddComponent<InitLevel4>();
		init.enemys = new GameObject[] { new GameObject("Tank"), new GameObject("Ship") };
		init.njg = new NJGMapItem[] { init.enemys[0].AddComponent<NJGMapItem>(), init.enemys[1].AddComponent<NJGMapItem>() };
		// Both map items start disabled, so the check below passes only if one frame of the level
		// script turns them on.
		init.njg[0].enabled = init.njg[1].enabled = false;
		Engine.Frame(1f / 30f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
		Assert.True(init.njg[0].enabled && init.njg[1].enabled);
	}

	[Fact]
	public void LongMissileFliesOnlyWhileThePlayerIsInRange()
	{
		LongMissileMove missile = new GameObject("LongMissile").AddComponent<LongMissileMove>();
		missile.player = new GameObject("Player");
		missile.player.transform.position = new Vector3(0f, 0f, 1000f);
		missile.findDistance = 100f;
		// The player is 1000 units away and findDistance is 100, so the missile must stay at z 0.
		Engine.Frame(1f);
		Assert.Equal(0f, missile.transform.position.z);
		missile.player.transform.position = new Vector3(0f, 0f, 50f);
		Engine.Frame(1f);
		// At 50 units the player is in range, and one one-second frame moves the missile 35 units
		// along z.
		Assert.Equal(35f, missile.transform.position.z, 3);
		Object.Destroy(missile.player);
		Engine.Frame(1f);
		Engine.Frame(1f);
		// After the player is destroyed, two more frames end at 70, which is only 35 past the
		// previous 35.
		Assert.Equal(70f, missile.transform.position.z, 3);
	}

	[Fact]
	public void BombDetachesAndFallsForwardUntilTheGround()
	{
		GameObject bomb = new GameObject("Bomb");
		bomb.AddComponent<bombbulldet>();
		bomb.transform.parent = new GameObject("Launcher").transform;
		bomb.transform.position = new Vector3(0f, 10f, 0f);
		Engine.Frame(1f);
		Assert.Null(bomb.transform.parent);
		// The bomb starts 10 units up, so one second must both unparent it and carry it 30 units
		// forward.
		Assert.Equal(30f, bomb.transform.position.z, 3);
		bomb.transform.position = new Vector3(0f, 0f, 0f);
		Engine.Frame(1f);
		// Once the bomb is reset to ground height, it must not move forward at all.
		Assert.Equal(0f, bomb.transform.position.z);
	}

	[Fact]
	public void EnemyGunsStopOnlyAtZeroHealth()
	{
		MissileBreak missileBreak = new GameObject("Enemy").AddComponent<MissileBreak>();
		missileBreak.damageManager = missileBreak.gameObject.AddComponent<DamageManager>();
		missileBreak.enemyGun1 = new GameObject("Gun1");
		missileBreak.enemyGun2 = new GameObject("Gun2");
		missileBreak.damageManager.HP = 50f;
		Engine.Frame(1f / 30f);
		Assert.True(missileBreak.enemyGun1.activeSelf && missileBreak.enemyGun2.activeSelf);
		missileBreak.damageManager.HP = 0f;
		Engine.Frame(1f / 30f);
		// HP of 50 keeps both guns active, and only HP of 0 deactivates them.
		Assert.False(missileBreak.enemyGun1.activeSelf || missileBreak.enemyGun2.activeSelf);
	}
}
