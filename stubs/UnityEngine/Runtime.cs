// Stand-in for the Unity engine: time, screen, input, player prefs and quitting. The host sets
// the screen size and each frame's input through Engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public static class Time
	{
		public static float deltaTime => Engine.FrameTime;
		public static float smoothDeltaTime => Engine.FrameTime;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Application
	{
		public static void Quit() => Engine.quit = true;
	}

	public static class Input
	{
		internal static bool buttonDown, buttonUp;
		internal static KeyCode keyDown;

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
		public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
	}

	// Kept in memory for the whole process.
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
	}
}
