/*
 * While player is closer than findDistance, moves this object along its own forward at 35 units
 * per second; it stops when player is out of range or gone.
 */
using UnityEngine;

public class LongMissileMove : MonoBehaviour
{
	public GameObject player;

	public float findDistance;

	private GameObject thisObject;

	private void Start()
	{
		thisObject = base.gameObject;
	}

	private void Update()
	{
		if (!player)
		{
			return;
		}
		if (Vector3.Distance(thisObject.transform.position, player.transform.position) < findDistance)
		{
			thisObject.transform.Translate(Vector3.forward * Time.deltaTime * 35f);
		}
	}
}
