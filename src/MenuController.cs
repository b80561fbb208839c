/*
 * Drives the main menu. Each public method is a button handler that swaps which panels are
 * visible, optionally plays a click, and in some cases asks UIData to show an ad or loads another
 * scene. Start puts the menu in its base state, with the quit and settings panels hidden. Quit and
 * QuitNo undo each other's visibility changes, and so do setting and back_setting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
     

   	public GameObject Qpanal;
    public GameObject RCCCanvas;
	public GameObject Settingcanvas; 
    public GameObject menu; 
    public GameObject title; 

	public AudioClip btnsound;

	private void Awake()
	{
    }
	void Start () 
	{
	
		AudioListener.volume = 1;

		// Cleared here so that the level selection screen, which reads this flag in its Start,
		// does not treat a visit from the menu as a return from gameplay.
		RaceManager.fromGamePlay = false;

		Qpanal.SetActive(false);
		Settingcanvas.SetActive(false);

		
		
	
	}
	
	void Update () 
	{
	}

   

     

    public void Play()
	{
		
		UIData._Instance.ShowAd("main");
		// A SoundStatus key that was never written reads back as an empty string, so clicks are
		// audible by default; the 5 scales the clip's volume.
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}
		Application.LoadLevel("store");

	}
     


	public void Quit()
	{
		

		UIData._Instance.ShowAd("main");
		Qpanal.SetActive(true);
		title.SetActive(false); 
        menu.SetActive(false);
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}
		
	}

	public void QuitYes()
	{

		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		Application.Quit();
		 
        
	}

	public void QuitNo()
	{
		Qpanal.SetActive(false);
	    title.SetActive(true); 
        menu.SetActive(true);
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}
        

	}

	public void setting()
	{
		
		UIData._Instance.ShowAd("main");
		Settingcanvas.SetActive(true); 
        menu.SetActive(false); 
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}
        

		
	}

	public void back_setting()
	{
	
		Settingcanvas.SetActive(false); 
        menu.SetActive(true); 
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}
      


	}

	

}
