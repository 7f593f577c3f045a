// The engine's part around the scripts: a scene of them with the Inspector's fields filled in,
// Start, a frame of Update, the handlers that a click or a trigger calls, and what they show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
	// The script's own public fields, not gameObject and enabled of the engine's classes.
	const BindingFlags Own = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
	public Dictionary<string, MonoBehaviour> scripts = new Dictionary<string, MonoBehaviour>();
	GameObject camera;

	// Loads the level, gives each SCRIPT[:TAG] a GameObject of its own with a Collider, then calls each Start.
	public Host(int level, params string[] names)
	{
		Application.LoadLevel(level);
		camera = new GameObject("Main Camera");
		foreach (var name in names)
		{
			var parts = name.Split(':');
			var go = new GameObject(parts[0]);
			if (parts.Length > 1) go.tag = parts[1];
			go.AddComponent(typeof(AudioSource));
			go.AddComponent(typeof(Collider));
			var script = (MonoBehaviour)go.AddComponent(typeof(Pause).Assembly.GetType(parts[0], true));
			foreach (var field in script.GetType().GetFields(Own))
				field.SetValue(script, Make(field.FieldType, field.Name) ?? field.GetValue(script));
			scripts[parts[0]] = script;
		}
		foreach (var script in scripts.Values) Call(script, "Start");
	}

	// An object of its own for a Canvas, Button, Collider, AudioClip or GameObject, as the Inspector's references.
	static object Make(Type type, string name)
	{
		if (type == typeof(GameObject)) return new GameObject(name);
		if (type == typeof(AudioClip)) return new AudioClip { name = name };
		if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
		return null;
	}

	// Calls the method if the script has it, and tells whether it had; other is the Collider that enters.
	static bool Call(MonoBehaviour script, string method, Collider other = null)
	{
		var m = script.GetType().GetMethod(method, Any);
		m?.Invoke(script, m.GetParameters().Select(p => other ?? Make(p.ParameterType, p.Name)).ToArray());
		return m != null;
	}

	// The current scene is gone once a level is loaded.
	public bool Unloaded => !camera;

	// Script.Method (a click, or OnTriggerEnter [OTHER], OTHER's object entering), or Script.field=value
	// as the Inspector sets it; then a frame.
	public void Run(string line)
	{
		var dot = line.IndexOf('.');
		var script = scripts[line.Substring(0, dot)];
		var rest = line.Substring(dot + 1).Split('=');
		if (rest.Length > 1)
		{
			var field = script.GetType().GetField(rest[0]);
			field.SetValue(script, field.FieldType == typeof(GameObject) ? scripts[rest[1]].gameObject
				: Convert.ChangeType(rest[1], field.FieldType, CultureInfo.InvariantCulture));
		}
		else
		{
			var words = rest[0].Split(' ');
			var other = words.Length > 1 ? scripts[words[1]].GetComponent<Collider>() : null;
			if (!Call(script, words[0], other)) throw new MissingMethodException(line);
		}
		if (!Unloaded) Frame();
	}

	public void Frame()
	{
		foreach (var script in scripts.Values) Call(script, "Update");
	}

	public void Print()
	{
		foreach (var (name, script) in scripts)
		{
			var values = script.GetType().GetFields(Own).Select(f => (f.Name, value: f.GetValue(script))).ToList();
			string List(Func<object, bool> which) => string.Join(" ", values.Where(f => which(f.value)).Select(f => f.Name));
			Console.WriteLine(name + ": shown [" + List(v => v is Behaviour b && b.enabled)
				+ "] greyed [" + List(v => v is UnityEngine.UI.Button b && !b.interactable)
				+ "] destroyed [" + List(v => v is GameObject go && !go) + "]");
		}
		Console.WriteLine("timeScale " + Time.timeScale + ", LevelSave " + PlayerPrefs.GetInt("LevelSave")
			+ ", quality " + QualitySettings.currentLevel);
	}
}
