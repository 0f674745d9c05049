/*
 * Kills the player when this trigger meets Land or landdingBox: it zeroes health, spawns Effect,
 * reports failure and sets Mode 1 for GameUI.
 */
using UnityEngine;

public class LandCollitionDead : MonoBehaviour
{
	public GameObject player;

	public GameObject Effect;

	public fireContoller fire;

	private void OnTriggerEnter(Collider other)
	{
		if (other.collider.tag == "Land" || other.collider.tag == "landdingBox")
		{
			Dead();
		}
	}

	private void Dead()
	{
		GlobalScripts.damage_player = 0f;
		UnityEngine.Object.Instantiate(Effect, base.transform.position, base.transform.rotation);
		fire.SetFailed();
		GlobalScripts.Mode = 1;
		UnityEngine.Object.Destroy(player);
		player.SetActive(false);
	}
}
