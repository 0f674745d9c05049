using UnityEngine;

public class LandBox : MonoBehaviour
{
	public GameObject player;

	/// <summary>
	/// Player contact is detected here but nothing is done with it.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
		}
	}

	private void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
		}
	}
}
