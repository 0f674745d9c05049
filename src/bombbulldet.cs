/*
 * Detaches from its parent at start and flies along its own forward at 30 units per second while
 * above y 0.
 */
using UnityEngine;

public class bombbulldet : MonoBehaviour
{
	private float AraPosY;

	private void Start()
	{
		AraPosY = base.transform.position.y;
		base.transform.parent = null;
	}

	private void Update()
	{
		if (base.transform.position.y > 0f)
		{
			AraPosY = Mathf.Lerp(AraPosY, 0f, Time.deltaTime * UnityEngine.Random.Range(50, 100));
			base.transform.Translate(base.transform.forward * Time.deltaTime * 30f, Space.World);
		}
	}
}
