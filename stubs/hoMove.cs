// Stand-in for hoMove, an outside waypoint mover that can't be had: the scripts only turn it on.
using UnityEngine;

public class hoMove : MonoBehaviour
{
}
