// Stand-in for the Unity engine's player loop (no Unity is here): frames, scene loads, timers,
// PlayerPrefs kept in memory, input and the log. Engine and SceneManager.AddScene are the host's part.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		class Timer
		{
			public GameObject owner;
			public float left;
			public Action act;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static int loaded = -1, pending = -1;
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static bool building;

		// A clean start: no objects, scenes, timers, prefs or log lines, and time running.
		public static void Reset()
		{
			objects.Clear();
			timers.Clear();
			doomed.Clear();
			pressed.Clear();
			SceneManager.scenes.Clear();
			PlayerPrefs.values.Clear();
			Debug.lines.Clear();
			loaded = pending = -1;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		// The key reads as pressed during the next frame.
		public static void Press(KeyCode key)
		{
			pressed.Add(key);
		}

		// One frame of the given seconds: a load that was asked for, the due timers, Start, Update,
		// then the frame's destroys.
		public static void Step(float seconds)
		{
			if (pending >= 0)
				Load();
			Time.deltaTime = seconds * Time.timeScale;
			foreach (Timer t in timers.ToArray())
			{
				t.left -= Time.deltaTime;
				if (t.left <= 0 && timers.Remove(t))
					t.act();
			}
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
			foreach (MonoBehaviour s in scripts)
				if (Runs(s) && !s.started)
				{
					s.started = true;
					Call(s, "Start", null);
				}
			foreach (MonoBehaviour s in scripts)
				if (Runs(s) && s.started)
					Call(s, "Update", null);
			pressed.Clear();
			foreach (GameObject go in doomed.ToArray())
				Remove(go);
			doomed.Clear();
		}

		static bool Runs(MonoBehaviour s)
		{
			return s.enabled && s.gameObject.activeInHierarchy;
		}

		static void Load()
		{
			int index = pending;
			pending = -1;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept)
					Remove(go);
			loaded = index;
			building = true;
			SceneManager.scenes[index].Value();
			building = false;
			foreach (GameObject go in objects.ToArray())
				Wake(go);
		}

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray())
				Remove(child.gameObject);
			go.transform.parent = null;
			objects.Remove(go);
			timers.RemoveAll(t => t.owner == go);
		}

		// Awake, once, for each component of an object that is active in the hierarchy, and its children;
		// held back while a scene is being built.
		internal static void Wake(GameObject go)
		{
			if (building || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray())
				if (!c.awoken)
				{
					c.awoken = true;
					Call(c, "Awake", null);
				}
			foreach (Transform child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		internal static void After(GameObject owner, float seconds, Action act)
		{
			timers.Add(new Timer { owner = owner, left = seconds, act = act });
		}

		internal static void Destroy(GameObject go, float t)
		{
			if (t > 0)
				After(go, t, () => doomed.Add(go));
			else
				doomed.Add(go);
		}

		// Calls a script's message by name, private or public, when it has one.
		internal static void Call(Component c, string method, object arg)
		{
			if (!(c is MonoBehaviour))
				return;
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.loaded; } }

		public static string loadedLevelName { get { return Engine.loaded < 0 ? "" : SceneManager.scenes[Engine.loaded].Key; } }

		// Takes effect at the next frame; the last ask wins.
		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel(string name)
		{
			int index = SceneManager.scenes.FindIndex(s => string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				Debug.LogError("Scene '" + name + "' is not in the build list");
			else
				LoadLevel(index);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.pressed.Contains(key);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void Save()
		{
		}
	}

	// Prints each line and keeps it, so the host can read what was asked.
	public static class Debug
	{
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message)
		{
			lines.Add(Convert.ToString(message));
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Log(message);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// The build list: each scene's name with the code that builds its objects.
	public static class SceneManager
	{
		internal static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}
	}
}
