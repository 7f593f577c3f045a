// Stand-in for the Unity engine: time, saved ints, level loading and quality, as the scripts in
// src/ use them. There are no scenes to build: loading a level only unloads the current one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
	}

	// Kept in a small file beside the running program, so that progress lasts from one run to the next.
	public static class PlayerPrefs
	{
		static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static List<string> Lines() => File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();

		public static int GetInt(string key)
		{
			var line = Lines().FirstOrDefault(l => l.StartsWith(key + "="));
			return line == null ? 0 : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value)
		{
			var lines = Lines().Where(l => !l.StartsWith(key + "=")).ToList();
			lines.Add(key + "=" + value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static event Action quitting;

		// Every live GameObject of the current scene is destroyed.
		public static void LoadLevel(int index)
		{
			foreach (var go in GameObject.scene.ToArray()) Object.Destroy(go);
			loadedLevel = index;
		}

		public static void Quit() => quitting?.Invoke();
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel;
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
