// Stand-in for the NJG minimap plug-in's map item: a behaviour that the game enables.
using UnityEngine;

public class NJGMapItem : MonoBehaviour
{
}
