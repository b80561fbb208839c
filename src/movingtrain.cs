using UnityEngine;

/// <summary>
/// Starts the train's hoMove path when anything enters this trigger.
/// </summary>
public class movingtrain : MonoBehaviour {

	public GameObject train;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		train.GetComponent<hoMove> ().enabled = true;
		
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
