using UnityEngine;
using Xunit;

// Engine and script state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	// A fresh start of the example's build list at scene 0, where UIData wakes, then the named scene.
	public static void Open(string scene)
	{
		UIData._Instance = null;
		UIData.s_jo = null;
		RaceManager.fromGamePlay = false;
		levelSelection.loadlevel = null;
		levelSelection.currentTime = 0;
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Step(0);
		if (scene != null)
		{
			Application.LoadLevel(scene);
			Engine.Step(0);
		}
	}

	// A race level as level selection leaves it: the car chosen in the store and the level's seconds.
	public static RaceManager Race(string level, float seconds, int car = 0)
	{
		Open(null);
		PlayerPrefs.SetInt("SelectedCar", car);
		levelSelection.currentTime = seconds;
		Application.LoadLevel(level);
		Engine.Step(0);
		return Scenes.Find<RaceManager>("RaceManager");
	}

	public static int Count(string line)
	{
		return Debug.lines.FindAll(l => l == line).Count;
	}

	public static void Message(GameObject target, string message, string tag, string name = "piece")
	{
		GameObject other = Scenes.Obj(name);
		other.tag = tag;
		target.SendMessage(message, other.AddComponent<Collider>());
	}
}
