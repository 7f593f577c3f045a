// Stand-in for the Unity engine (no rendering, no sound, no scenes to build): objects, the live
// scene and components, with only the members that the scripts in src/ call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		// A destroyed GameObject leaves the scene; destroying it again does nothing.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) GameObject.scene.Remove(go);
			if (obj != null) obj.destroyed = true;
		}

		// False for null or destroyed, as in `if (GameObject.FindGameObjectWithTag ("Player"))`.
		public static implicit operator bool(Object exists) => exists is not null && !exists.destroyed;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public Component AddComponent(Type componentType)
		{
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(go => go.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		// The T on the same GameObject, or null when there is none.
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public bool CompareTag(string tag) => gameObject.tag == tag;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Canvas : Behaviour { }

	public class Collider : Component { }

	public class AudioClip : Object { }

	// There is no sound device: a sound is one line naming the clip.
	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine("sound: " + clip.name);
	}
}
