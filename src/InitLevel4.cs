/*
 * Tags each enemys entry as Enemy and enables the njg item at the same index.
 */
using UnityEngine;

public class InitLevel4 : MonoBehaviour
{
	public GameObject[] enemys;

	public NJGMapItem[] njg;

	private void Start()
	{
		for (int i = 0; i < enemys.Length; i++)
		{
			enemys[i].tag = "Enemy";
			njg[i].enabled=true;
		}
	}
}
