/*
 * Runs one race scene: it shows the selected car, counts down a time limit and decides whether the
 * level is cleared or failed. Start freezes time with timeScale 0, and okbtn unfreezes it and
 * frees the opponents' rigidbody constraints. The levelclear flag also stops the countdown: pause
 * sets it, resume clears it, and LevelFailed shows its panel only while it is false. Clearing a
 * level saves the highest completed scene index and adds the reward to the saved cash.
 */
using UnityEngine;
using UnityEngine.UI;

public class RaceManager : MonoBehaviour
{
	public bool levelclear;
	public GameObject[] opponentVehicles;
	GameObject playerVehcile;
	public int totalLaps = 1;
	public int totalCheckPoints;
	public Text positionText, currentLapText, totalLapText;
	int totalOpponents;
	public int levelClearedReward;

	bool[] opponentLogicBool = new bool[] { true, true, true };
	/// <summary>
	/// Set in Start, so scripts such as landmines can reach the manager once this scene's Start has
	/// run.
	/// </summary>
	public static RaceManager instance = null;
	/// <summary>
	/// The finishing place, 1 to 4: RaceEnd sets it from the opponents that finished first.
	/// </summary>
	int position = 4;
	int overtakes;
	int pickups;
	GameObject totalCash; 
	GameObject overtakecash;
	GameObject missionrewardtext;
	public GameObject[] boostPickups;
	public static bool startTimer;
	public GameObject levelclearpanel;
	public GameObject levelfailedpanel;
	public GameObject levelpaused;
	public GameObject GameplayCanvas;
	public bool LC = false;
	public bool LF = false;
	public GameObject objectvePnl;
	public static bool fromGamePlay;
	public GameObject finishimg;
	public GameObject[] Cars;
	public Text crntTime;

	float LevelTime;

	public void Awake ()
	{
		// The saved SelectedCar value indexes Cars, so it must lie within the array's bounds.
		Cars [PlayerPrefs.GetInt ("SelectedCar")].SetActive (true);
		// Time limit in seconds, since Update lowers it by Time.deltaTime.
		LevelTime = levelSelection.currentTime;
	}

	void Start ()
	{
		UIData._Instance.ShowAd ("main");

		levelclear = false;
		instance = this;
		// Time.deltaTime is zero at this scale, so the countdown and physics wait until okbtn or
		// resume sets it back to 1.
		Time.timeScale = 0;
		AudioListener.volume = 1;

	}

	void Update ()
	{
		// Escape opens the pause panel only when no other panel is showing, and closes it while
		// paused.
		if (Input.GetKeyDown (KeyCode.Escape) && !levelpaused.activeInHierarchy && !objectvePnl.activeInHierarchy && !levelclearpanel.activeInHierarchy && !levelfailedpanel.activeInHierarchy) {

			pause ();
		} else if (Input.GetKeyDown (KeyCode.Escape) && levelpaused.activeInHierarchy) {
			resume ();
		}		
		// levelclear is true while paused, which stops both the timer and its failure check.
		if (!levelclear) {
			// Example: a LevelTime of 125.7 gives 2 minutes and 5 seconds, shown as 02:05.
			int minutes = Mathf.FloorToInt (LevelTime / 60);
			int seconds = Mathf.FloorToInt (LevelTime - minutes * 60);
			crntTime.text = string.Format ("{00:00}:{01:00}", minutes, seconds);  
			if (LevelTime > 0) {
				LevelTime -= Time.deltaTime;			
			} 
			
			if (LevelTime <= 0) {

				LevelFailed ();
			}
		}
	}

	public void RaceEnd ()
	{
		// Starts in first place and drops one place for each opponent whose lap count is already
		// past totalLaps.
		position = 1;
		foreach (GameObject opponent in opponentVehicles) {
			if (opponent.GetComponent<OpponentScript> ().opponentLap > totalLaps)
				position++;
		}
		// The place needed to clear rises with the level: any place clears Level1, Level2 and
		// Practice, top three clears Level3 and Level4, top two clears Level5 and Level6, and only
		// first clears Level7 and Level8. Any other scene name, or a place above 4, matches no
		// case and does nothing.
		switch (position) {
		case 1:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Level3":
			case "Level4":
			case "Level5":
			case "Level6":
			case "Level7":
			case "Level8":
			case "Practice":
				LevelCleared ();
				break;
			}
			break;
		case 2:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Level3":
			case "Level4":
			case "Level5":
			case "Level6":
			case "Practice":
				LevelCleared ();
				break;
			case "Level7":
			case "Level8":
				LevelFailed ();
				break;
			}
			break;
		case 3:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Level3":
			case "Level4":
			case "Practice":
				LevelCleared ();
				break;
			case "Level5":
			case "Level6":
			case "Level7":
			case "Level8":
				LevelFailed ();
				break;
			}
			break;
		case 4:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Practice":
				LevelCleared ();
				break;
			case "Level3":
			case "Level4":
			case "Level5":
			case "Level6":
			case "Level7":
			case "Level8":
				LevelFailed ();
				break;
			}
			break;
		}
	}

	public void LevelCleared ()
	{
		UIData._Instance.ShowAd ("show");

		levelclearpanel.SetActive (true);
		AudioListener.volume = 0;
		GameplayCanvas.SetActive (false);
		Time.timeScale = 0;
		print ("aalasdfasdfsdfsdf");
		// Keeps the highest build index cleared, so replaying an earlier level does not lower it.
		if (PlayerPrefs.GetInt ("completed") < Application.loadedLevel) {
			PlayerPrefs.SetInt ("completed", Application.loadedLevel);
		}
		// The reward is added every time this level is cleared, including on replays.
		PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + levelClearedReward);
		PlayerPrefs.Save ();
		print ("aalasdfasdfsdfsdf");
	}

	public void LevelFailed ()
	{
		UIData._Instance.ShowAd ("show");
		if (!levelclear) {
			levelfailedpanel.SetActive (true);
			AudioListener.volume = 0;
			GameplayCanvas.SetActive (false);
			Time.timeScale = 0;
		}
	}

	public void NextBtn ()
	{
		UIData._Instance.ShowAd ("main");
		Application.LoadLevel ("Levelselection");	
		Time.timeScale = 1;
	}

	public void pause ()
	{
		UIData._Instance.ShowAd ("show");
		levelclear = true;
		levelpaused.SetActive (true);
		AudioListener.volume = 0;
		GameplayCanvas.SetActive (false);
		Time.timeScale = 0;
	}

	public void resume ()
	{
		UIData._Instance.ShowAd ("main");
		levelclear = false;
		levelpaused.SetActive (false);
		AudioListener.volume = 1;
		GameplayCanvas.SetActive (true);
		Time.timeScale = 1;
	}

	public void home ()
	{
		UIData._Instance.ShowAd ("main");
		Application.LoadLevel ("mainmenu");
		AudioListener.volume = 1;
	}

	public void next ()
	{
		UIData._Instance.ShowAd ("main");
		// fromGamePlay is static, so its value carries over into the level selection scene.
		fromGamePlay = true;
		Application.LoadLevel ("levelselection");
	}

	public void restart ()
	{
		UIData._Instance.ShowAd ("main");

		// Reloads this scene by build index, and its Start freezes time again.
		Application.LoadLevel (Application.loadedLevel);
		AudioListener.volume = 1;
	}

	public void home1 ()
	{
		Application.LoadLevel ("levelselection");
		AudioListener.volume = 1;
	}

	public void okbtn ()
	{
		UIData._Instance.ShowAd ("main");
		Time.timeScale = 1;
		objectvePnl.SetActive (false);
		GameplayCanvas.GetComponent<CanvasGroup> ().alpha = 1;
		// Needs at least three entries in opponentVehicles; clearing their constraints lets those
		// rigidbodies move freely.
		opponentVehicles [0].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		opponentVehicles [1].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		opponentVehicles [2].GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
		
	}
}
