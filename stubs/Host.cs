// Stand-in for the Unity engine's host services: Screen (800 x 480), Time, Input (fed by Engine.Tap
// and Engine.Key), PlayerPrefs (in memory) and Application (scene loads, Quit and OpenURL logged).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static bool down, held, up;
		internal static KeyCode key;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode k) { return k == key; }
		public static Touch[] touches
		{
			get
			{
				if (!held && !up) return new Touch[0];
				return new[] { new Touch { position = mousePosition, phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : TouchPhase.Stationary } };
			}
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
	}

	public static class Application
	{
		internal static string pending;
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { pending = name; }
		public static void LoadLevelAsync(string name) { pending = name; }
		public static void Quit() { Engine.Write("Quit"); }
		public static void OpenURL(string url) { Engine.Write("Opened URL: " + url); }
	}
}
