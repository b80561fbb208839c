// The host's part: the scenes are not written, so each builder makes the objects its scene holds,
// with the names, tags and fields that the scripts read, in the build order that the scripts imply.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// One clip shared by every scene's btnsound field. It is made anew in each Register, after the
	/// reset.
	/// </summary>
	static AudioClip click;

	/// <summary>
	/// Must run before any load, because Engine.Reset empties the build list. Indices follow this
	/// order: 0 Splash, 1 mainmenu, 2 store, 3 levelselection, 4 loadingScene, 5 to 12 Level1 to
	/// Level8, 13 practiceModLodingScene, 14 Practice.
	/// </summary>
	public static void Register()
	{
		Engine.Reset();
		click = new AudioClip { name = "click" };
		SceneManager.AddScene("Splash", Splash);
		SceneManager.AddScene("mainmenu", MainMenu);
		SceneManager.AddScene("store", Store);
		SceneManager.AddScene("levelselection", LevelSelection);
		SceneManager.AddScene("loadingScene", () => Add<loadingScene>("Loading"));
		// All eight levels share the Race builder, so they differ only in index and name.
		for (int i = 1; i <= 8; i++)
			SceneManager.AddScene("Level" + i, Race);
		SceneManager.AddScene("practiceModLodingScene", () => Add<lodingsceanPractice>("Loading"));
		SceneManager.AddScene("Practice", Race);
	}

	// Frames of half a second.
	public static void Play(float seconds)
	{
		// A part-frame rounds up to a whole one. Play(3.5f) steps at t = 0, 0.5, ... 3.0, which is
		// seven frames and 3.5 s. Play(0.3f) steps one frame of 0.5 s, and Play(0) steps none.
		for (float t = 0; t < seconds; t += 0.5f)
			Engine.Step(0.5f);
	}

	public static T Find<T>(string name) where T : Component
	{
		// GameObject.Find matches only objects active in the hierarchy, first in creation order.
		// With no match it gives null, and the GetComponent call then throws
		// NullReferenceException.
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// During a scene build Awake is held back until the build ends. An object built inactive gets
	/// no Awake until it is switched on.
	/// </summary>
	public static GameObject Obj(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	public static T Add<T>(string name) where T : Component, new()
	{
		return Obj(name).AddComponent<T>();
	}

	static T Ui<T>(string name) where T : Component, new()
	{
		GameObject go = Obj(name);
		// The RectTransform takes the Transform's slot, so transform still reaches it.
		go.AddComponent<RectTransform>();
		return go.AddComponent<T>();
	}

	static Button Toggle(string name)
	{
		Button button = Ui<Button>(name);
		// The Image lets Button.image, which looks one up on the same object, find a target.
		button.gameObject.AddComponent<Image>();
		return button;
	}

	static void Splash()
	{
		Add<AAA>("AAA");
		Add<UIData>("UIData");
	}

	static void MainMenu()
	{
		MenuController menu = Add<MenuController>("MenuController");
		// Each script given btnsound also gets an AudioSource on its own object.
		menu.gameObject.AddComponent<AudioSource>();
		menu.btnsound = click;
		menu.Qpanal = Obj("QuitPanel");
		menu.RCCCanvas = Obj("RCCCanvas");
		menu.menu = Obj("Menu");
		menu.title = Obj("Title");
		menu.Settingcanvas = Obj("SettingCanvas");
		audio settings = menu.Settingcanvas.AddComponent<audio>();
		settings.soundButton = Toggle("SoundButton");
		settings.musicButton = Toggle("MusicButton");
		settings.SoundOn = new Sprite { name = "SoundOn" };
		settings.SoundOff = new Sprite { name = "SoundOff" };
		settings.MusicOn = new Sprite { name = "MusicOn" };
		settings.MusicOff = new Sprite { name = "MusicOff" };
		// The Music object carries both MusicController and the source that Program reads as
		// Find<AudioSource>("Music").
		settings.MusicAudio = Add<MusicController>("Music").gameObject.AddComponent<AudioSource>();
	}

	static void Store()
	{
		StoreManager store = Add<StoreManager>("StoreManager");
		store.gameObject.AddComponent<AudioSource>();
		store.btnsound = click;
		// Cars are named Car0 to Car2 and built hidden; the store's index points into this list.
		for (int i = 0; i < 3; i++)
			store.Cars.Add(Obj("Car" + i, false));
		store.BuyBtn = Obj("BuyBtn");
		store.priceTxt = Ui<Text>("Price");
		store.currentCash = Ui<Text>("Cash");
		store.priceTag = Obj("PriceTag");
		// Built hidden, so Program can see whether buy shows it and whether it is gone two seconds
		// later.
		store.notificationPanel = Obj("Notification", false);
	}

	static void LevelSelection()
	{
		levelSelection levels = Add<levelSelection>("LevelSelection");
		levels.gameObject.AddComponent<AudioSource>();
		levels.btnsound = click;
		// Lock, Unlock and the level panel start hidden, and the model panel starts shown.
		levels.lockbtn = Obj("Lock", false);
		levels.unlokbtn = Obj("Unlock", false);
		levels.LevelSelectionPanel = Obj("LevelPanel", false);
		levels.ModelSelectionPanel = Obj("ModelPanel");
		levels.glow = Ui<Image>("Glow");
	}

	// Every level and Practice: the race's manager, the player's three cars and three opponents.
	static void Race()
	{
		RaceManager race = Add<RaceManager>("RaceManager");
		race.totalCheckPoints = 3;
		race.levelClearedReward = 1000;
		race.Cars = new GameObject[3];
		race.opponentVehicles = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			race.Cars[i] = Obj("PlayerCar" + i, false);
			race.opponentVehicles[i] = Obj("Opponent" + i);
			// Each opponent's body is frozen on every axis.
			race.opponentVehicles[i].AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			race.opponentVehicles[i].AddComponent<RCCCarControllerV2>();
			race.opponentVehicles[i].AddComponent<OpponentScript>();
		}
		race.levelclearpanel = Obj("LevelClearPanel", false);
		race.levelfailedpanel = Obj("LevelFailedPanel", false);
		race.levelpaused = Obj("PausePanel", false);
		race.objectvePnl = Obj("ObjectivePanel");
		race.GameplayCanvas = Obj("GameplayCanvas");
		// The gameplay canvas starts fully transparent.
		race.GameplayCanvas.AddComponent<CanvasGroup>().alpha = 0;
		race.crntTime = Ui<Text>("Time");
	}
}
