// The part of the editor's scene: builds one level's objects in code, wired as GameUI expects.
using System;
using System.Reflection;
using UnityEngine;

public class LevelScene
{
	public GameUI ui;

	public GameObject player;

	public GameObject[] rings = new GameObject[3];

	public GameObject[] triggers = new GameObject[3];

	public LevelScene()
	{
		ui = new GameObject("GameUIManager").AddComponent<GameUI>();
		ui.gameObject.AddComponent<AudioSource>();
		player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<BoxCollider>();
		player.AddComponent<PlayerController>();
		player.AddComponent<FlightSystem>();
		ui.playerFlighter = player.AddComponent<PlayerFlighter>();
		ui.playerFlighter.ringIndicateArrow = new GameObject("ringIndicateArrow");
		new GameObject("EnemyIndicator").AddComponent<EnemyIndicator>();
		// Every other object that GameUI names gets an object of its own, as the editor links them.
		foreach (FieldInfo field in typeof(GameUI).GetFields())
		{
			if (field.GetValue(ui) != null)
			{
				continue;
			}
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(ui, new GameObject(field.Name));
			}
			else if (field.FieldType.IsSubclassOf(typeof(Component)))
			{
				field.SetValue(ui, new GameObject(field.Name).AddComponent(field.FieldType));
			}
			else if (field.FieldType.IsSubclassOf(typeof(UnityEngine.Object)))
			{
				field.SetValue(ui, Activator.CreateInstance(field.FieldType));
			}
		}
		foreach (GameObject hidden in new GameObject[] { ui.Pause_Panel, ui.Dead_Panel, ui.Succes_Panel, ui.LastCompleate_Panel, ui.deadCamera, ui.parkking_up, ui.parkking_down, ui.healthbar })
		{
			hidden.SetActive(false);
		}
		ui.feulButton.gameObject.AddComponent<BoxCollider>();
		ui.levels = new GameObject[5];
		ui.cylinder = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			ui.levels[i] = new GameObject("Level" + (i + 1));
			ui.levels[i].SetActive(false);
			ui.cylinder[i] = new GameObject("Cylinder" + (i + 1));
			ui.cylinder[i].AddComponent<Animation>();
		}
		ui.timeLimit = new float[] { 45f, 60f, 75f, 60f, 90f };
		ui.bulletLimit = new int[] { 100, 150, 200, 250, 300 };
		ui.missileLimit = new int[] { 4, 6, 8, 10, 12 };
		ui.SoundGun = new AudioClip[] { new AudioClip(), new AudioClip() };
		// A chain of three rings, each linked to the next, the first one signing; each ring is one
		// of the level's targets.
		for (int i = 2; i >= 0; i--)
		{
			rings[i] = new GameObject("Ring" + (i + 1));
			rings[i].tag = "Enemy";
			rings[i].transform.position = new Vector3(0f, 50f, 300f * (i + 1));
			rings[i].AddComponent<Renderer>();
			RingData data = rings[i].AddComponent<RingData>();
			data.first = i == 0;
			data.end = i == 2;
			data.nextRing = i < 2 ? rings[i + 1] : null;
			RingSign sign = rings[i].AddComponent<RingSign>();
			sign.ring = rings[i];
			sign.signing = i == 0;
			sign.indicator = new GameObject("Indicator" + (i + 1));
			sign.indicator.AddComponent<Renderer>();
			triggers[i] = new GameObject("Ring" + (i + 1) + "Trigger");
			triggers[i].AddComponent<RingCollision>().ring = rings[i];
		}
		ui.ringsRemaining = 2;
	}

	/// <summary>
	/// The physics' part: the player reaches ring i, which comes on screen, and enters its trigger.
	/// </summary>
	public void FlyThrough(int i)
	{
		player.transform.position = rings[i].transform.position;
		rings[i].renderer.isVisible = true;
		triggers[i].SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
	}
}
