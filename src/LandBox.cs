using UnityEngine;

public class LandBox : MonoBehaviour
{
	public GameObject player;

	/// <summary>
	/// landingBoxFlag stays set while the Player touches the landing box.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			GlobalScripts.landingBoxFlag = true;
		}
	}

	private void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			GlobalScripts.landingBoxFlag = false;
		}
	}
}
