/*
 * Enables or disables this object's AudioSource at start from the saved MusicStatus; any value
 * other than ON or OFF leaves the source unchanged.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
 private AudioSource Music;
 
    void Start()
    {

		print(PlayerPrefs.GetString("MusicStatus"));
		Music = this.gameObject.GetComponent<AudioSource>();

		if (PlayerPrefs.GetString("MusicStatus") == "ON")
		{
			Music.enabled = true;
		}
		else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
		{
			Music.enabled = false;
		}

	}
	
}
