// Engine stand-in: time, input, the application, player prefs (in memory) and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		// Game time follows timeScale; each frame is 1/60 s.
		public static float timeScale = 1, deltaTime, time, timeSinceLevelLoad;
	}

	public enum KeyCode { Return, Escape }

	// Buttons and keys are down for one frame; the host sets them before it runs that frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		static bool down, up;
		static string key;
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetKeyDown(string name) => key == name;
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());

		public static void SetMouseButton(bool pressed) { down = pressed; up = !pressed; }
		public static void PressKey(string name) => key = name;
		internal static void Clear() { down = up = false; key = null; }
	}

	public enum RuntimePlatform { Android = 11 }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform => RuntimePlatform.Android;
		// The level loads once the frame ends.
		public static void LoadLevel(int index) => Engine.pending = index;
		public static void LoadLevel(string name) => LoadLevel(Engine.IndexOf(name));
		public static void Quit() { Debug.Log("Application.Quit: the game closes"); Engine.quit = true; }
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void Save() { }
		public static void DeleteAll() => ints.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
