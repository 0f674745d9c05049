// Stand-in for the flight-game kit that the game is built on: the classes and members it uses.
using UnityEngine;

public class FlightSystem : MonoBehaviour
{
}

public class PlayerController : MonoBehaviour
{
	public bool Active = true;
}

public class DamageManager : MonoBehaviour
{
	public float HP = 100f;
}
