// Stand-in for the engine's static services (UnityEngine): only the members that the game and the
// example call. Application prints what it would do to the device.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// Set by LoadLevel. The level loads after the current command: the example then builds
		/// the scene anew.
		/// </summary>
		public static bool isLoadingLevel;
		public static int loadedLevel { get { return 0; } }

		public static void LoadLevel(int level)
		{
			isLoadingLevel = true;
			Console.WriteLine("load level " + level);
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object value) ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object value) ? (string)value : string.Empty;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>
		/// A whole number from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		/// <summary>
		/// The key that the example holds down for one frame.
		/// </summary>
		public static KeyCode heldKey;

		public static bool GetKey(KeyCode key)
		{
			return key == heldKey;
		}

		/// <summary>
		/// The example holds each key for one frame, the frame that it goes down in.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return GetKey(key);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Time
	{
		public static readonly float deltaTime = 1f / 60f;
		public static float time;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Reads the text resource Resources/path.txt beside the program.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"));
			return new TextAsset { name = path, text = text } as T;
		}
	}
}
