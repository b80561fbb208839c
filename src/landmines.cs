/*
 * Fails the race when anything whose tag contains Playerbody enters this trigger.
 */
using UnityEngine;

public class landmines : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}

	void OnTriggerEnter (Collider obj)
	{
		
		if (obj.gameObject.tag.Contains ("Playerbody")) {
			
			RaceManager.instance.LevelFailed ();
		}
	}
}
