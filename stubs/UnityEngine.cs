// Stand-in for the Unity engine: only the members that the scripts in src/ use. The engine itself
// is not rebuilt; this keeps the objects, sends the scripts their messages by name and keeps
// PlayerPrefs in memory for the run.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		public static implicit operator bool (Object obj) {
			return obj != null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		bool awoken;
		bool started;

		// Unity sends Awake and Start once in a component's life, OnEnable on every activation.
		internal void Enable () {
			if(!awoken){
				awoken = true;
				Send("Awake");
			}
			Send("OnEnable");
			if(!started){
				started = true;
				Send("Start");
			}
		}

		internal void Send (string message) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if(method != null){
				method.Invoke(this, null);
			}
		}
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject (string name) {
			this.name = name;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if(activeSelf && component is MonoBehaviour behaviour){
				behaviour.Enable();
			}
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach(Component component in components){
				if(component is T found){
					return found;
				}
			}
			return null;
		}

		public void SetActive (bool value) {
			if(value == activeSelf){
				return;
			}
			activeSelf = value;
			foreach(Component component in components.ToArray()){
				if(component is MonoBehaviour behaviour){
					if(value){
						behaviour.Enable();
					}
					else {
						behaviour.Send("OnDisable");
					}
				}
			}
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue) {
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll () {
			ints.Clear();
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public float spatialBlend;

		// Stands in for the speaker.
		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine("Sound played: " + clip.name);
		}
	}

	public static class Debug {
		public static void LogError (object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
	}
}
