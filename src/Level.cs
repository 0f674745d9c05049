/*
 * Component whose Start and Update are both empty.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
