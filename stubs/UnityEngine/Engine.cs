// A stand-in for the Unity engine, which does not run outside Unity: its frame loop, which the
// example drives, and the static services that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The scenes by index and name, handed in by the example.
		public static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		public static List<GameObject> objects = new List<GameObject>();
		// A click, a screen point, for the next frame.
		public static Vector2? click;
		// A key pressed in the next frame and released in the one after.
		public static KeyCode? key;
		public static bool quit;
		internal static bool loading;
		internal static int? nextLevel;
		internal static KeyCode? down, up;
		static double now;

		// Its objects replace the old scene's; then Awake goes to every behaviour, and OnEnable to
		// the enabled ones.
		public static void Load(int index)
		{
			objects = new List<GameObject>();
			loading = true;
			scenes[index].build();
			loading = false;
			Application.loadedLevel = index;
			var behaviours = Behaviours();
			foreach (var behaviour in behaviours)
				Send(behaviour, "Awake");
			foreach (var behaviour in behaviours.Where(b => b.enabled))
				Send(behaviour, "OnEnable");
		}

		// One fixed step of 0.02 s of game time, scaled by the time scale.
		public static void Frame()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			up = down;
			down = key;
			key = null;
			foreach (var behaviour in Behaviours().Where(b => !b.hasStarted && b.enabled && b.gameObject.active))
			{
				behaviour.hasStarted = true;
				Send(behaviour, "Start");
			}
			if (Time.timeScale > 0)
				Each("FixedUpdate");
			Each("Update");
			GUI.drawn.Clear();
			Each("OnGUI");
			click = null;
			if (nextLevel is int level)
			{
				nextLevel = null;
				Load(level);
			}
		}

		static List<Behaviour> Behaviours() => objects.SelectMany(o => o.components).OfType<Behaviour>().ToList();

		// Only to enabled, started behaviours on active objects.
		static void Each(string message)
		{
			foreach (var behaviour in Behaviours())
				if (behaviour.hasStarted && behaviour.enabled && behaviour.gameObject.active)
					Send(behaviour, message);
		}

		// Calls a message by name, public or not; like Unity, it logs what the script throws and
		// goes on.
		internal static void Send(Behaviour target, string message, params object[] args)
		{
			var method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				method?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("exception: " + e.InnerException.GetType().Name + " in " + target.GetType().Name + "." + message);
			}
		}
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		// The device's tilt.
		public static Vector3 acceleration;

		public static bool GetKeyDown(KeyCode key) => Engine.down == key;
		public static bool GetKeyUp(KeyCode key) => Engine.up == key;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log: " + message);
	}

	public static class Application
	{
		public static int loadedLevel;

		// The level loads at the end of the frame.
		public static void LoadLevel(int index) => Engine.nextLevel = index;
		public static void LoadLevelAsync(string levelName) => Engine.nextLevel = Engine.scenes.FindIndex(s => s.name == levelName);
		public static void OpenURL(string url) => Console.WriteLine("url: " + url);
		public static void Quit() => Engine.quit = true;
	}
}
