// Stand-in for RCCCarControllerV2, an outside car controller that can't be had: the members the
// scripts set. With no wheels here, Braking() has nothing to act on and is left empty.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public float maxspeed;
	public float brakeInput;
	public bool engineRunning = true;

	public void Braking()
	{
	}
}
