using UnityEngine;

public class island : MonoBehaviour
{
	private bool col;

	/// <summary>
	/// On leaving any trigger, Denstorny_flag is restored to true only if this island consumed it
	/// on entry, and only once for each time it was consumed.
	/// </summary>
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "DeadCollider")
		{
			GlobalScripts.island_flag = true;
			if (GlobalScripts.Denstorny_flag)
			{
				GlobalScripts.Denstorny_flag = false;
				col = true;
			}
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (col)
		{
			GlobalScripts.Denstorny_flag = true;
			col = false;
		}
	}
}
