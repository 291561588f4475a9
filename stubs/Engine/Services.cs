// Stand-in for the game engine's (UnityEngine) static services: time, input, immediate-mode GUI,
// saved preferences, the application, the screen, logging and render settings.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	/// What the host pressed or touched for the current frame.
	public static class Input
	{
		internal static List<KeyCode> keys = new List<KeyCode>();
		internal static Vector2? drag;

		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static int touchCount { get { return drag.HasValue ? 1 : 0; } }
		public static Touch GetTouch(int index) { return new Touch { phase = TouchPhase.Moved, deltaPosition = drag.Value }; }
	}

	/// A button is pressed when the frame's tap lands inside it; the first such button takes the tap.
	public static class GUI
	{
		internal static Vector2? tap;

		public static bool Button(Rect position, string text) { return Take(position); }
		public static bool Button(Rect position, Texture image, string style) { return Take(position); }

		static bool Take(Rect position)
		{
			if (!tap.HasValue || !position.Contains(tap.Value)) return false;
			tap = null;
			return true;
		}
	}

	/// Kept in a plain file, PLAYERPREFS_FILE or else playerprefs.txt in the working folder; every change is written through.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
		public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in Values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(FilePath, lines);
		}
	}

	/// There is no browser and no other scene: opening and loading are printed; Quit ends the host.
	public static class Application
	{
		public static void Quit()
		{
			Debug.Log("Application: quit");
			EngineHost.Quit();
		}

		public static void OpenURL(string url) { Debug.Log("Application: open " + url); }
		public static void LoadLevel(int index) { Debug.Log("Application: load scene " + index); }
	}

	public static class Handheld
	{
		public static void StartActivityIndicator() { Debug.Log("Handheld: activity indicator"); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720, sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Print(message == null ? "Null" : message.ToString()); }
	}

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }

	public static class RenderSettings
	{
		public static bool fog;
		public static FogMode fogMode = FogMode.ExponentialSquared;
		public static float fogStartDistance, fogEndDistance = 300, fogDensity = 0.01f;
		public static Color fogColor, ambientLight;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
		public Image image { get { return GetComponent<Image>(); } }
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}
}

namespace UnityEngine.SceneManagement
{
	/// Named by a using directive only.
	public static class SceneManager { }
}
