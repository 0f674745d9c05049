/*
 * A behaviour whose SetFailed call deactivates its own game object.
 */
using UnityEngine;

public class fireContoller : MonoBehaviour
{
	public void SetFailed()
	{
		base.gameObject.SetActive(false);
	}
}
