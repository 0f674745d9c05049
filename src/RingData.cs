/*
 * Ring chain data: nextRing links the following ring, and end marks the last ring.
 */
using UnityEngine;

public class RingData : MonoBehaviour
{
	public bool first;

	public bool end;

	public GameObject nextRing;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
