/*
 * A behaviour whose only member is one public boolean flag.
 */
using UnityEngine;

public class EnemyIndicator : MonoBehaviour
{
	public bool IndiCatDontShowFlag;
}
