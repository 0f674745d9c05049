using UnityEngine;

public class fireContoller : MonoBehaviour
{
	public void SetFailed()
	{
	}
}
