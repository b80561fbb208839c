/*
 * Drives race levels built by Host.Race, which clears the static state, stores the chosen car and
 * the level's seconds, and then loads the level. Each test calls RaceManager's button handlers in
 * the order a player would, and checks the panels, Time.timeScale, the clock label and the cash
 * and progress values in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void RaceRunsOnTheClockAndPaysTheRewardOnClear()
	{
		RaceManager race = Host.Race("level1", 90, 1);
		Assert.True(race.Cars[1].activeSelf);
		Assert.False(race.Cars[0].activeSelf);
		// The race opens frozen: the time scale stays 0 until okbtn is pressed.
		Assert.Equal(0, Time.timeScale);
		// Two seconds with the time scale at 0 leave the 90 seconds untouched, shown as 01:30 (1
		// minute, 30 seconds).
		Scenes.Play(2);
		Assert.Equal("01:30", race.crntTime.text);

		race.okbtn();
		Assert.Equal(1, Time.timeScale);
		Assert.False(race.objectvePnl.activeSelf);
		Assert.Equal(1, race.GameplayCanvas.GetComponent<CanvasGroup>().alpha);
		Assert.All(race.opponentVehicles, car => Assert.Equal(RigidbodyConstraints.None, car.GetComponent<Rigidbody>().constraints));
		// Five scaled seconds take 90 down to 85, shown as 01:25.
		Scenes.Play(5);
		Assert.Equal("01:25", race.crntTime.text);

		race.RaceEnd();
		Assert.True(race.levelclearpanel.activeSelf);
		Assert.False(race.GameplayCanvas.activeSelf);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(5, PlayerPrefs.GetInt("completed"));
		Assert.Equal(1000, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void EscapePausesAndResumesAndTheClockRunningOutFails()
	{
		// Only two seconds on the clock, so the clock can run out within a few steps.
		RaceManager race = Host.Race("level1", 2);
		// Escape before okbtn has no effect: the objective screen is still up and no pause panel
		// appears.
		Engine.Press(KeyCode.Escape);
		Engine.Step(0);
		Assert.False(race.levelpaused.activeSelf);
		race.okbtn();

		Engine.Press(KeyCode.Escape);
		Engine.Step(0.5f);
		Assert.True(race.levelpaused.activeSelf);
		Assert.Equal(0, Time.timeScale);
		// LevelFailed while paused does not bring up the failed panel.
		race.LevelFailed();
		Assert.False(race.levelfailedpanel.activeSelf);
		Engine.Press(KeyCode.Escape);
		Engine.Step(0.5f);
		Assert.False(race.levelpaused.activeSelf);
		Assert.True(race.GameplayCanvas.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// The time spent paused did not count, so both seconds are still left.
		Assert.Equal("00:02", race.crntTime.text);

		Scenes.Play(2);
		Assert.Equal("00:00", race.crntTime.text);
		Assert.True(race.levelfailedpanel.activeSelf);
	}

	[Fact]
	public void LastPlaceClearsOnlyTheFirstLevelsAndProgressNeverDrops()
	{
		RaceManager race = Host.Race("Level3", 60);
		PlayerPrefs.SetInt("completed", 7);
		foreach (GameObject car in race.opponentVehicles)
			Host.Message(car, "OnTriggerEnter", "endingpoint", "3");
		race.RaceEnd();
		Assert.True(race.levelfailedpanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("cash"));

		race.restart();
		Engine.Step(0);
		Scenes.Find<RaceManager>("RaceManager").RaceEnd();
		// After restart, a clear with no opponent finished pays 1000.
		Assert.Equal(1000, PlayerPrefs.GetInt("cash"));

		Application.LoadLevel("Level2");
		Engine.Step(0);
		race = Scenes.Find<RaceManager>("RaceManager");
		race.RaceEnd();
		Assert.True(race.levelclearpanel.activeSelf);
		// Progress already at 7 stays 7 after clearing Level2.
		Assert.Equal(7, PlayerPrefs.GetInt("completed"));
		race.restart();
		Engine.Step(0);
		Assert.Equal("Level2", Application.loadedLevelName);
		Scenes.Find<RaceManager>("RaceManager").RaceEnd();
		// Each of the two Level2 clears adds 1000 to the 1000 from Level3.
		Assert.Equal(3000, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void RaceButtonsLeaveForTheirScenes()
	{
		Host.Race("level1", 60).home();
		Engine.Step(0);
		Assert.Equal("mainmenu", Application.loadedLevelName);

		Host.Race("level1", 60).next();
		Engine.Step(0);
		Assert.Equal("levelselection", Application.loadedLevelName);
		// next hides the model selection panel on arrival, but home1 shows it.
		Assert.False(Scenes.Find<levelSelection>("LevelSelection").ModelSelectionPanel.activeSelf);

		Host.Race("level1", 60).home1();
		Engine.Step(0);
		Assert.True(Scenes.Find<levelSelection>("LevelSelection").ModelSelectionPanel.activeSelf);

		Host.Race("level1", 60).NextBtn();
		Engine.Step(0);
		Assert.Equal("levelselection", Application.loadedLevelName);
		// NextBtn also restores the time scale that a race panel may have left at 0.
		Assert.Equal(1, Time.timeScale);
	}
}
