// Stand-in for the Unity engine: input, time, scenes, prefs, log, GUI and random numbers, only what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// The host sets the pointer and presses a button or key for the next frame (Engine.Pointer, Click, Press).
	public static class Input
	{
		internal static int button = -1;
		internal static string key;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => Input.button == button;

		public static bool GetKeyDown(string name) => key == name;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	// Scenes are not written: the host reads the scene asked for in Engine.SceneAsked.
	public static class Application
	{
		public static int loadedLevel { get; set; }

		public static void LoadLevel(int index) => Engine.SceneAsked = index.ToString();

		public static void LoadLevel(string name) => Engine.SceneAsked = name;

		public static void Quit() => Engine.QuitAsked = true;
	}

	// Kept in memory: 0 and "" when unset.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";

		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void DrawLine(Vector3 start, Vector3 end)
		{
		}
	}

	// The texts drawn in the last frame stay in Engine.Labels.
	public static class GUI
	{
		public static void Label(Rect position, string text) => Engine.Labels.Add(text);
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		// Without the max.
		public static int Range(int min, int max) => min < max ? numbers.Next(min, max) : min;

		public static float Range(float min, float max) => min + (float)numbers.NextDouble() * (max - min);

		public static float value => (float)numbers.NextDouble();
	}
}
