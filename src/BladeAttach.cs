/*
 * When any collider enters this trigger, hides the loose blade and arrow and shows the attached
 * blade that matches the saved car.
 */
using UnityEngine;

public class BladeAttach : MonoBehaviour
{
	public GameObject blade;
	public GameObject bladeattach;
	public GameObject arrow;
	public GameObject  bladeattachjeep2;
	public GameObject  bladeattachjeep3;

	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerEnter (Collider other)
	{
		blade.SetActive (false);
		// Only car indexes 0, 1 and 2 have an attached blade; any other saved value shows none.
		if (PlayerPrefs.GetInt ("SelectedCar") == 0) {
			bladeattach.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SelectedCar") == 1) {
			bladeattachjeep2.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("SelectedCar") == 2) {
			bladeattachjeep3.SetActive (true);
		}
		arrow.SetActive (false);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
