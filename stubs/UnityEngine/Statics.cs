// Stand-in for the Unity engine (UnityEngine): its static services, with only the members that the
// game's scripts, the example and the tests call. What Unity reads from the device, the host sets here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Advances a fixed step each frame (Host.FrameTime).</summary>
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Input
	{
		public static int touchCount;
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		/// <summary>The last URL opened, for the host to read.</summary>
		public static string openedURL;

		public static void OpenURL(string url)
		{
			openedURL = url;
			Debug.Log("Opening URL " + url);
		}
	}

	public static class Debug
	{
		/// <summary>Every line logged since the last reset, warnings and errors with their prefix.</summary>
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message) { Write(Convert.ToString(message)); }
		public static void LogWarning(object message) { Write("Warning: " + message); }
		public static void LogError(object message) { Write("Error: " + message); }

		private static void Write(string line)
		{
			lines.Add(line);
			Console.WriteLine(line);
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return values.TryGetValue(key, out object v) ? (int)v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) ? (string)v : ""; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }
	}

	public static class Resources
	{
		/// <summary>What the host registers under a name, as a Resources folder would hold it.</summary>
		public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string name) { return assets.TryGetValue(name, out Object o) ? o : null; }
	}

	public static class GUI
	{
		private static GUISkin current = new GUISkin();

		/// <summary>Setting null gives back a default skin, as in Unity.</summary>
		public static GUISkin skin { get { return current; } set { current = value ?? new GUISkin(); } }

		/// <summary>Pressed when the host's click for this frame lies in the rect.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Host.clickPoint.HasValue && position.Contains(Host.clickPoint.Value);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }

		/// <summary>Pressed when the host's click for this frame names this text.</summary>
		public static bool Button(string text)
		{
			return Host.clickText == text;
		}
	}
}
