// The start: loads scene 0 as the engine would, then plays the main path once, as a player would,
// pressing each button by calling its handler.
using UnityEngine;

/// <summary>
/// Output lines start with "&gt;&gt; ", so they stand apart from Debug.Log lines, which the engine
/// prints bare.
/// </summary>
public static class Program
{
	static void Say(string line)
	{
		System.Console.WriteLine(">> " + line);
	}

	public static void Main()
	{
		Scenes.Register();
		// This only marks scene 0 as pending; the splash is built, woken and started on the first
		// frame that Scenes.Play steps.
		Application.LoadLevel(0);
		Scenes.Play(1);
		Say("splash: " + Application.loadedLevelName);
		// Six half-second frames give timed calls from the splash time to run. The next line
		// prints whichever scene is loaded by then.
		Scenes.Play(3);
		Say("scene " + Application.loadedLevel + ", " + Application.loadedLevelName + ", volume " + AudioListener.volume + ", music on " + Scenes.Find<AudioSource>("Music").enabled);

		// A button press is the direct call of its handler. Any load it asks for waits for the
		// next frame, hence the Play that follows.
		Scenes.Find<MenuController>("MenuController").Play();
		Scenes.Play(1);
		StoreManager store = Scenes.Find<StoreManager>("StoreManager");
		Say("store: car " + store.index + ", price " + store.priceTxt.text + ", cash " + store.currentCash.text);
		store.Next();
		Scenes.Play(1);
		Say("Next: car " + store.index + ", price " + store.priceTxt.text);
		store.buy();
		Say("buy: notice shown " + store.notificationPanel.activeSelf + ", car owned " + PlayerPrefs.GetInt("car3") + ", cash " + PlayerPrefs.GetInt("cash"));
		Scenes.Play(2);
		Say("notice shown " + store.notificationPanel.activeSelf);
		store.Previous();
		Say("Previous: car " + store.index + ", price " + store.priceTxt.text);
		store.goNext();
		// Find sees only active objects of the loaded scene, so each Find comes after a Play that
		// lets the asked-for load happen.
		Scenes.Play(1);

		levelSelection levels = Scenes.Find<levelSelection>("LevelSelection");
		Say(Application.loadedLevelName + ": selected car " + PlayerPrefs.GetInt("SelectedCar"));
		levels.lvl2();
		// loadlevel can still be null here, which prints as "none".
		Say("lvl2: locked " + levels.lockbtn.activeSelf + ", level " + (levelSelection.loadlevel ?? "none"));
		levels.lvl1();
		levels.levelTime(90);
		Say("lvl1: locked " + levels.lockbtn.activeSelf + ", level " + levelSelection.loadlevel + ", " + levelSelection.currentTime + " s");
		levels.next();
		Scenes.Play(1);
		Say(Application.loadedLevelName + ", time scale " + Time.timeScale);
		Scenes.Play(4);

		RaceManager race = Scenes.Find<RaceManager>("RaceManager");
		Say(Application.loadedLevelName + ": objective shown " + race.objectvePnl.activeSelf + ", clock " + race.crntTime.text + ", time scale " + Time.timeScale);
		race.okbtn();
		// Frame time is Time.timeScale times the step, so a clock or timer driven by it moves only
		// while the scale is above zero.
		Scenes.Play(5);
		Say("okbtn, 5 s: clock " + race.crntTime.text);
		race.RaceEnd();
		Say("RaceEnd: cleared panel " + race.levelclearpanel.activeSelf + ", completed " + PlayerPrefs.GetInt("completed") + ", cash " + PlayerPrefs.GetInt("cash") + ", volume " + AudioListener.volume);
		race.next();
		Scenes.Play(1);

		// Found again because the level-selection scene was built anew; the earlier reference
		// belongs to an object removed by the loads.
		levels = Scenes.Find<levelSelection>("LevelSelection");
		levels.lvl2();
		Say(Application.loadedLevelName + ": lvl2 open " + levels.unlokbtn.activeSelf + ", level " + levelSelection.loadlevel);
	}
}
