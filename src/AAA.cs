/*
 * Waits three seconds after the scene starts, then loads scene index 1.
 */
using UnityEngine;

public class AAA : MonoBehaviour {
	public AAA() {

	}

	void Start(){
		this.Invoke ("Up", 3f);
	}
	void Up(){
		Application.LoadLevel(1);
	}
}
