/*
 * Runs the level selection screen. Each lvlN handler plays a click and moves the glow highlight to
 * that button. If the saved completed count is high enough, it also shows the unlocked button and
 * records the scene name in the static loadlevel. next then opens the loading scene, which reads
 * loadlevel after the scene change. Escape and the back handlers return to the main menu, and
 * practicemode and careermode pick the other routes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelSelection : MonoBehaviour {

	/// <summary>
	/// Set in Start to the latest instance; nothing here clears it when the scene unloads.
	/// </summary>
	public static levelSelection instance;

	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4; 
	public GameObject Level5;
	public GameObject Level6; 
	public GameObject Level7;
	public GameObject Level8; 

	public AudioClip btnsound;
	/// <summary>
	/// Static so it survives the change to loadingScene, which loads the level named here; it stays
	/// null until an unlocked level is chosen.
	/// </summary>
	public static string loadlevel;

	public GameObject lockbtn;
	public GameObject unlokbtn;

	public GameObject LevelSelectionPanel;
    public GameObject ModelSelectionPanel;

	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public GameObject btn5;
	public GameObject btn6;
	public GameObject btn7;
	public GameObject btn8;
	public Image glow;



	/// <summary>
	/// Static holder for a time passed in through levelTime, the only method here that sets it.
	/// </summary>
	public static float currentTime = 0;


	Vector3 defpos = new Vector3(-1267f,182.8719f,0f);
	/// <summary>
	/// Local positions of the glow highlight over each level button, one per lvlN handler.
	/// </summary>
	Vector3 btn1pos = new Vector3(-535.9425f,6f,0f);
	Vector3 btn2pos = new Vector3(-273f,8f,0f);
	Vector3 btn3pos = new Vector3(-5.525116f,6f,0f);
	Vector3 btn4pos = new Vector3(262.446f,8f,0f);
    Vector3 btn5pos = new Vector3(524.8922f,6f,0f);
	Vector3 btn6pos = new Vector3(-276f,-340f,0f);
	Vector3 btn7pos = new Vector3(-2.762604f,-340f,0f);
    Vector3 btn8pos = new Vector3(265.2087f,-330f,0f);
 
	void Start () {

		UIData._Instance.ShowAd("main");

		instance = this;
	
		AudioListener.volume = 1;

		// On a return from gameplay, the model panel is hidden and the flag is cleared so the next
		// visit is treated normally; either way the level panel is shown.
		if(RaceManager.fromGamePlay)
        {
        LevelSelectionPanel.SetActive(true);
        ModelSelectionPanel.SetActive(false);
		RaceManager.fromGamePlay=false;
        }else{
           LevelSelectionPanel.SetActive(true);
        }
		
	}
	
	void Update () {

		// Escape goes back from whichever panel is active, checking the level panel first; both
		// paths end up loading Mainmenu.
		if(Input.GetKeyDown(KeyCode.Escape)&&LevelSelectionPanel.activeInHierarchy==true)
		{
            back();

		}else if(Input.GetKeyDown(KeyCode.Escape)&&ModelSelectionPanel.activeInHierarchy==true)
		{
            back1();

		}
		
	}


	public void lvl1()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}
		// Level 1 has no unlock check, so choosing it always sets loadlevel.
		loadlevel="level1";
		lockbtn.SetActive(false);
		unlokbtn.SetActive(true);
		glow.GetComponent<RectTransform>().localPosition = btn1pos;
	}

	public void lvl2()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}
		
		print(PlayerPrefs.GetInt("completed"));
		// Unlock thresholds on the saved completed count rise by one per level, from 5 for level 2
		// up to 11 for level 8. An unset count reads 0, so every level but level 1 starts locked.
		if(PlayerPrefs.GetInt("completed")>=5)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level2";
		}else
		{
			// A locked choice leaves loadlevel as it was, so after picking level 1 and then a
			// locked level 2, next still loads level 1.
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn2pos;
		
	}

	public void lvl3()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}

		if(PlayerPrefs.GetInt("completed")>=6)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level3";
		}else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn3pos;
		
	}

	public void lvl4()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}
		
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt("completed")>=7)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level4";
		}else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn4pos;
		
	}

	public void lvl5()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}
		
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt("completed")>=8)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level5";
		}else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn5pos;
		
	}

	public void lvl6()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}
		
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt("completed")>=9)
		{

			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level6";
		 

		}else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn6pos;
		
	}

	public void lvl7()
	{
		
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}

		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt("completed")>=10)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level7";
		}else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn7pos;
		
	}

	public void lvl8()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound);
		}
		
		print(PlayerPrefs.GetInt("completed"));
		if(PlayerPrefs.GetInt("completed")>=11)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			loadlevel="level8";
		}else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn8pos;

	}

	public void back()
	{
	


		UIData._Instance.ShowAd("main");
		LevelSelectionPanel.SetActive(false); 

		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}

		Application.LoadLevel("Mainmenu");
		AudioListener.volume = 1;

	}
	public void back1()
	{

		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}

		Application.LoadLevel("Mainmenu");

	}



	public void next()
	{
		

		UIData._Instance.ShowAd("main");
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}

		// Without a chosen unlocked level, next only shows the ad and plays the click.
		if(loadlevel!=null)
		{
			loadscene();
		}
		


	}
	
	public void loadscene()
	{
		// The loading scene reads the static loadlevel, so it must be set before this runs; next
		// checks that, but a direct call does not.
		Application.LoadLevel("loadingScene");
		
	}

	public void practicemode()
	{
		if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}
		// Practice goes through its own loading scene, which always loads Practice and ignores
		// loadlevel.
		Application.LoadLevel("practiceModLodingScene");
		
	}

    public void careermode()
    {
        if(PlayerPrefs.GetString("SoundStatus")=="ON" || PlayerPrefs.GetString("SoundStatus") == string.Empty)
		{
		GetComponent<AudioSource>().PlayOneShot(btnsound,5);
		}
        // Career mode swaps the model panel for the level panel without loading a scene.
        LevelSelectionPanel.SetActive(true);
        ModelSelectionPanel.SetActive(false);

    }

	public void levelTime(float time)
	{
		currentTime=time;

	}

	
}
