/*
 * On every frame where damageManager.HP is exactly 0, deactivates whichever guns are assigned.
 */
using UnityEngine;

public class MissileBreak : MonoBehaviour
{
	public DamageManager damageManager;

	public GameObject enemyGun1;

	public GameObject enemyGun2;

	private void Update()
	{
		if (damageManager.HP == 0f)
		{
			if (enemyGun1)
			{
				enemyGun1.SetActive(false);
			}
			if (enemyGun2)
			{
				enemyGun2.SetActive(false);
			}
		}
	}
}
