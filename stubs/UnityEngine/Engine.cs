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
		// Read once; each SetInt writes the file again.
		static Dictionary<string, int> prefs = File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => prefs.GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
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
