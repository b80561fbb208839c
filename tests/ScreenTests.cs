/*
 * Exercises the screens outside a race: the splash timer, the main menu panels, the music and
 * sound settings, the car store, the level locks in level selection and the two loading scenes.
 * Each test starts with Host.Open, which resets the static state and wakes UIData in scene 0.
 * Calls that leave no visible state, such as click sounds, ads and quitting, are checked by
 * counting their lines in Debug.lines with Host.Count. A scene change requested by a button shows
 * up only after the next Engine.Step.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterThreeSecondsOfScaledTime()
	{
		Host.Open(null);
		// With the time scale at 0, even ten seconds do not move the splash on, so its wait uses
		// scaled time.
		Time.timeScale = 0;
		Scenes.Play(10);
		Assert.Equal(0, Application.loadedLevel);
		Time.timeScale = 1;
		Scenes.Play(2.5f);
		Assert.Equal(0, Application.loadedLevel);
		// 2.5 plus 1 seconds crosses the three-second wait.
		Scenes.Play(1);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuPanelsAndPlayGoingToTheStore()
	{
		Host.Open(null);
		RaceManager.fromGamePlay = true;
		AudioListener.volume = 0;
		Application.LoadLevel("MainMenu");
		Engine.Step(0);
		MenuController menu = Scenes.Find<MenuController>("MenuController");
		// Opening the main menu raises the volume back to 1 and clears fromGamePlay.
		Assert.Equal(1, AudioListener.volume);
		Assert.False(RaceManager.fromGamePlay);
		Assert.False(menu.Qpanal.activeSelf);
		Assert.False(menu.Settingcanvas.activeSelf);

		menu.Quit();
		Assert.True(menu.Qpanal.activeSelf);
		Assert.False(menu.title.activeSelf || menu.menu.activeSelf);
		menu.QuitNo();
		Assert.False(menu.Qpanal.activeSelf);
		Assert.True(menu.title.activeSelf && menu.menu.activeSelf);
		menu.setting();
		Assert.True(menu.Settingcanvas.activeSelf);
		Assert.False(menu.menu.activeSelf);
		menu.back_setting();
		Assert.False(menu.Settingcanvas.activeSelf);
		Assert.True(menu.menu.activeSelf);
		// Quit, QuitNo, setting and back_setting each play one click, which makes four.
		Assert.Equal(4, Host.Count("PlayOneShot click"));

		PlayerPrefs.SetString("SoundStatus", "OFF");
		menu.Play();
		// With SoundStatus set to OFF, Play adds no click.
		Assert.Equal(4, Host.Count("PlayOneShot click"));
		Assert.Equal(3, Host.Count("Java com.unity3d.player.UnityPlayer.currentActivity.showAdInGame(main)"));
		menu.QuitYes();
		// QuitYes still plays its click with sound off, which makes five, and it calls
		// Application.Quit once.
		Assert.Equal(5, Host.Count("PlayOneShot click"));
		Assert.Equal(1, Host.Count("Application.Quit"));
		Engine.Step(0);
		// The store load requested by Play takes effect on this step.
		Assert.Equal("store", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsDefaultToOnAndEachButtonFlipsItsKey()
	{
		Host.Open("mainmenu");
		audio settings = Scenes.Find<MenuController>("MenuController").Settingcanvas.GetComponent<audio>();
		// Unset keys are written as ON when the menu opens.
		Assert.Equal("ON", PlayerPrefs.GetString("MusicStatus"));
		Assert.Equal("ON", PlayerPrefs.GetString("SoundStatus"));
		Assert.Equal("MusicOn", settings.musicButton.image.sprite.name);
		Assert.Equal("SoundOn", settings.soundButton.image.sprite.name);
		Assert.True(settings.MusicAudio.enabled);

		// Each call flips its key between ON and OFF, along with the button sprite and, for music,
		// the music source.
		settings.MusicChange();
		settings.SoundChange();
		Assert.Equal("OFF", PlayerPrefs.GetString("MusicStatus"));
		Assert.Equal("OFF", PlayerPrefs.GetString("SoundStatus"));
		Assert.Equal("MusicOff", settings.musicButton.image.sprite.name);
		Assert.Equal("SoundOff", settings.soundButton.image.sprite.name);
		Assert.False(settings.MusicAudio.enabled);
		settings.MusicChange();
		Assert.Equal("ON", PlayerPrefs.GetString("MusicStatus"));
		Assert.True(settings.MusicAudio.enabled);

		// MusicController on its own: OFF turns its source off, an unknown value leaves it.
		PlayerPrefs.SetString("MusicStatus", "OFF");
		AudioSource radio = Scenes.Obj("Radio").AddComponent<AudioSource>();
		radio.gameObject.AddComponent<MusicController>();
		Engine.Step(0);
		Assert.False(radio.enabled);
		PlayerPrefs.SetString("MusicStatus", "loud");
		AudioSource other = Scenes.Obj("Other").AddComponent<AudioSource>();
		other.gameObject.AddComponent<MusicController>();
		Engine.Step(0);
		Assert.True(other.enabled);
	}

	[Fact]
	public void StoreCyclesCarsAndSellsOnlyForEnoughCash()
	{
		Host.Open("store");
		StoreManager store = Scenes.Find<StoreManager>("StoreManager");
		PlayerPrefs.SetInt("cash", 30000);
		Engine.Step(0);
		// Cash that was set after the scene opened appears once a step has run.
		Assert.Equal("$30000", store.currentCash.text);
		Assert.True(store.Cars[0].activeSelf);
		// The first car is free and shows no buy button.
		Assert.Equal("$0", store.priceTxt.text);
		Assert.False(store.BuyBtn.activeSelf);

		store.Next();
		Engine.Step(0);
		Assert.Equal("$20000", store.priceTxt.text);
		Assert.True(store.Cars[1].activeSelf && !store.Cars[0].activeSelf);
		store.Next();
		Engine.Step(0);
		Assert.Equal("$50000", store.priceTxt.text);
		// 30000 is less than the 50000 price, so buying only shows the notice and leaves the cash
		// and car4 as they were.
		store.buy();
		Assert.True(store.notificationPanel.activeSelf);
		Assert.Equal(30000, PlayerPrefs.GetInt("cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("car4"));
		Scenes.Play(2);
		// The notice hides itself after two seconds.
		Assert.False(store.notificationPanel.activeSelf);
		store.goNext();
		Engine.Step(0);
		// goNext on a car that is not owned stays in the store.
		Assert.Equal("store", Application.loadedLevelName);

		store.Next();
		// Next from the third car wraps to index 0.
		Assert.Equal(0, store.index);
		store.Previous();
		store.Previous();
		Engine.Step(0);
		// Moving back twice from 0 goes to 2 and then to 1.
		Assert.Equal(1, store.index);
		store.buy();
		Assert.Equal(1, PlayerPrefs.GetInt("car3"));
		// The car at index 1 is stored under the key car3, and 30000 minus 20000 leaves 10000.
		Assert.Equal(10000, PlayerPrefs.GetInt("cash"));
		store.goBack();
		Engine.Step(0);
		Assert.Equal("mainmenu", Application.loadedLevelName);

		Application.LoadLevel("store");
		Engine.Step(0);
		store = Scenes.Find<StoreManager>("StoreManager");
		store.Next();
		// The car bought earlier now shows $0.
		Assert.Equal("$0", store.priceTxt.text);
		store.goNext();
		Engine.Step(0);
		Assert.Equal("levelselection", Application.loadedLevelName);
		// goNext on an owned car saves its index as SelectedCar and moves on to level selection.
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedCar"));
	}

	[Fact]
	public void LevelSelectionOpensLevelsByProgress()
	{
		Host.Open("levelselection");
		levelSelection levels = Scenes.Find<levelSelection>("LevelSelection");
		Assert.True(levels.LevelSelectionPanel.activeSelf);
		levels.next();
		Engine.Step(0);
		// next with no level chosen stays on level selection.
		Assert.Equal("levelselection", Application.loadedLevelName);

		levels.lvl2();
		Assert.True(levels.lockbtn.activeSelf);
		Assert.False(levels.unlokbtn.activeSelf);
		Assert.Null(levelSelection.loadlevel);
		// A locked level still moves the glow, here to x = -273, but sets no level.
		Assert.Equal(-273f, levels.glow.transform.localPosition.x);
		levels.lvl1();
		levels.levelTime(90);
		Assert.False(levels.lockbtn.activeSelf);
		Assert.True(levels.unlokbtn.activeSelf);
		Assert.Equal("level1", levelSelection.loadlevel);
		Assert.Equal(90, levelSelection.currentTime);

		// With progress at 10, level7 opens but level8 stays locked, and choosing level8 keeps
		// level7 as the level to load.
		PlayerPrefs.SetInt("completed", 10);
		levels.lvl7();
		Assert.Equal("level7", levelSelection.loadlevel);
		levels.lvl8();
		Assert.True(levels.lockbtn.activeSelf);
		Assert.Equal("level7", levelSelection.loadlevel);
		levels.next();
		Engine.Step(0);
		Assert.Equal("loadingScene", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionPanelsAndWaysOut()
	{
		Host.Open(null);
		RaceManager.fromGamePlay = true;
		Application.LoadLevel("levelselection");
		Engine.Step(0);
		// Arriving from gameplay hides the model selection panel and clears the flag, so the next
		// arrival shows the panel again.
		Assert.False(Scenes.Find<levelSelection>("LevelSelection").ModelSelectionPanel.activeSelf);
		Assert.False(RaceManager.fromGamePlay);

		Application.LoadLevel("levelselection");
		Engine.Step(0);
		levelSelection levels = Scenes.Find<levelSelection>("LevelSelection");
		Assert.True(levels.ModelSelectionPanel.activeSelf);
		levels.careermode();
		Assert.True(levels.LevelSelectionPanel.activeSelf);
		Assert.False(levels.ModelSelectionPanel.activeSelf);
		levels.practicemode();
		Engine.Step(0);
		Assert.Equal("practiceModLodingScene", Application.loadedLevelName);

		Application.LoadLevel("levelselection");
		Engine.Step(0);
		AudioListener.volume = 0;
		Engine.Press(KeyCode.Escape);
		Engine.Step(0);
		// Escape restores the volume at once, and the main menu load lands one step later.
		Assert.Equal(1, AudioListener.volume);
		Engine.Step(0);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingScreensLoadTheirSceneAfterFourSeconds()
	{
		Host.Open(null);
		levelSelection.loadlevel = "level1";
		Time.timeScale = 0;
		Application.LoadLevel("loadingScene");
		Engine.Step(0);
		// The loading scene sets the time scale back to 1, so its timer runs even after a paused
		// race.
		Assert.Equal(1, Time.timeScale);
		Scenes.Play(3.5f);
		Assert.Equal("loadingScene", Application.loadedLevelName);
		Scenes.Play(1);
		// The loading scene is given the lower-case name level1, yet it arrives at Level1, build
		// index 5, after 3.5 plus 1 seconds passes the four-second wait.
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(5, Application.loadedLevel);

		Application.LoadLevel("practiceModLodingScene");
		Engine.Step(0);
		Scenes.Play(4.5f);
		Assert.Equal("Practice", Application.loadedLevelName);
	}
}
