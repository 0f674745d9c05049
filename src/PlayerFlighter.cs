using UnityEngine;

public class PlayerFlighter : MonoBehaviour
{
	public GameObject ringIndicateArrow;
}
