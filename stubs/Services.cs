// Stand-in for Unity's engine services (UnityEngine, UnityEngine.SceneManagement): time, input,
// screen, saved preferences, logging, scene loading and the device calls that the scripts make.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		// Lasts across scene loads, as in Unity.
		public static float timeScale = 1;
		public static float time { get { return (float)Engine.time; } }
		public static float timeSinceLevelLoad { get { return (float)Engine.levelTime; } }
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.down == key;
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// Typed values kept in memory; Save writes them all to PlayerPrefs.txt in the working folder,
	// which is read at first use.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> stored;

		static Dictionary<string, object> Values
		{
			get
			{
				if (stored != null) return stored;
				stored = new Dictionary<string, object>();
				if (File.Exists(FileName))
					foreach (string[] line in File.ReadAllLines(FileName).Select(l => l.Split('\t')))
						stored[line[1]] = line[0] == "int" ? int.Parse(line[2]) : line[0] == "float"
							? float.Parse(line[2], CultureInfo.InvariantCulture) : (object)line[2];
				return stored;
			}
		}

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return Values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(v => (v.Value is int ? "int" : v.Value is float ? "float" : "string")
				+ "\t" + v.Key + "\t" + Convert.ToString(v.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		public static void OpenURL(string url) { Console.WriteLine("Open URL " + url); }

		// Loads the build's scene at that index when the current command or frame ends.
		public static void LoadLevel(int index) { Engine.Request(index); }
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Console.WriteLine("Activity indicator style " + style);
		}

		public static void StartActivityIndicator() { Console.WriteLine("Activity indicator started"); }
		public static void StopActivityIndicator() { Console.WriteLine("Activity indicator stopped"); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Loads the build's scene of that name when the current command or frame ends.
		public static void LoadScene(string sceneName) { Engine.Request(sceneName); }
	}
}
