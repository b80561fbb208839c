/*
 * Turns this object every frame to face the assigned player.
 */
using UnityEngine;

public class RCCChildFixedCam : MonoBehaviour {

	[HideInInspector]
	public Transform player;

	void Update () {
		transform.LookAt (player);
	}
	

	
}
