/*
 * An empty behaviour: its constructor, Start and Update do nothing.
 */
using UnityEngine;

public class RCCCockpitCamera : MonoBehaviour {

	public RCCCockpitCamera() {

	}

	void Start () {

	}
	void Update () {
	
	}
}
