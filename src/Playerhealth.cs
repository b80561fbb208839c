using UnityEngine;
using UnityEngine.UI;

public class Playerhealth : MonoBehaviour
{
	public Image healthBar;
	GameObject raceManager;

	// Use this for initialization
	void Start ()
	{
		raceManager = GameObject.Find ("RaceManager");
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnCollisionEnter (Collision other)
	{
		// Each hit takes 0.05; only a hit on an empty bar fails the level.
		if (healthBar.fillAmount > 0) {
			healthBar.fillAmount -= .05f;
		} else {
			raceManager.GetComponent<RaceManager> ().LevelFailed ();
		}
	}
}
