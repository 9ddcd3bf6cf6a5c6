// Stand-in for the Unity engine's static services, fed by the Host's frame loop.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		/// <summary>True while the host holds that key.</summary>
		public static bool GetKey(string name) { return Host.held.Contains(name); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random(0);

		/// <summary>From min up to, not including, max.</summary>
		public static int Range(int min, int max) { return source.Next(min, max); }
	}

	public static class GUI
	{
		public static void Label(Rect position, string text) { Host.Labels.Add(text); }

		/// <summary>True in the frame the host clicks the button of that text.</summary>
		public static bool Button(Rect position, string text) { return Host.clicked == text; }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	/// <summary>Kept in memory; 0 where a key is absent.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void DeleteKey(string key) { ints.Remove(key); }
	}

	public static class Application
	{
		internal static int? levelToLoad;

		public static int loadedLevel { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) { levelToLoad = index; }
	}
}
