// Stand-in for the Unity engine, which these machines lack: scene objects and components in memory,
// the frame loop (Awake and Start before a behaviour's first Update, Update, Invoke on scaled time,
// coroutines, OnGUI), scene loading from the scenes the host registers, PlayerPrefs in memory, and
// Debug.Log to standard output. Nothing is drawn and no sound is played: a played clip prints its name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public GameObject parent;
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name, GameObject parent = null) {
			this.name = name;
			this.parent = parent;
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (parent == null || parent.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes here, and Awake and Start wait for the next frame's Wake; Unity
		/// runs Awake and OnEnable at once when an object is first activated.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}

		public void SetActiveRecursively(bool value) {
			activeSelf = value;
			foreach (GameObject child in Engine.objects.ToArray()) {
				if (child.parent == this) child.SetActiveRecursively(value);
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T) return (T)component;
			}
			return null;
		}

		/// <summary>
		/// A message that no component handles is ignored here without a word, while Unity's
		/// SendMessage logs an error for a missing receiver by default.
		/// </summary>
		public void SendMessage(string method) {
			foreach (Component component in components.ToArray()) component.Call(method);
		}

		/// <summary>The last built active object of that name, as the topmost panel's button is the one hit.</summary>
		public static GameObject Find(string name) {
			return Engine.objects.FindLast(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component {
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		internal void Call(string method) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public void Invoke(string method, float time) {
			Engine.invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => Call(method)));
		}

		/// <summary>Runs the routine up to its first yield now, and on from there once a frame.</summary>
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) Engine.routines.Add(routine);
		}
	}

	/// <summary>The frame loop and the scene list that the host drives.</summary>
	public static class Engine {
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
		internal static readonly List<IEnumerator> routines = new List<IEnumerator>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		private static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int loadedLevel, pendingLevel = -1;

		public static void AddScene(string name, Action build) {
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		public static int SceneIndex(string name) {
			return scenes.FindIndex(s => s.Key == name);
		}

		/// <summary>Destroys the scene's objects with their Invokes, coroutines and loads, and builds the scene.</summary>
		public static void Load(string name) {
			int level = SceneIndex(name);
			Action build = scenes[level].Value;
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			loads.Clear();
			loadedLevel = level;
			build();
		}

		public static void Frame(float deltaTime) {
			Time.time += deltaTime * Time.timeScale;
			foreach (MonoBehaviour b in Wake()) b.Call("Update");
			invokes.Sort((x, y) => x.Key.CompareTo(y.Key));
			while (invokes.Count > 0 && invokes[0].Key <= Time.time) {
				Action call = invokes[0].Value;
				invokes.RemoveAt(0);
				call();
			}
			foreach (IEnumerator routine in routines.ToArray()) {
				AsyncOperation wait = routine.Current as AsyncOperation;
				if ((wait == null || wait.isDone) && !routine.MoveNext()) routines.Remove(routine);
			}
			foreach (AsyncOperation load in loads.ToArray()) {
				if (load.progress < 0.9f) {
					// Progress climbs 0.3 a frame, through 0.3, 0.6 and 0.9, and with activation
					// allowed completes on the next frame, whatever the scene; Unity reports the
					// real loading progress.
					load.progress = Math.Min(0.9f, load.progress + 0.3f);
				} else if (load.allowSceneActivation) {
					load.progress = 1f;
					load.isDone = true;
					loads.Remove(load);
					pendingLevel = load.level;
				}
			}
			// OnGUI runs once per frame here; Unity calls it once per GUI event, often several
			// times a frame.
			foreach (MonoBehaviour b in Behaviours()) if (b.started) b.Call("OnGUI");
			keysUp.Clear();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				Load(scenes[level].Key);
				Wake();
			}
		}

		/// <summary>Awake, then Start, for the active behaviours that have not had them.</summary>
		private static List<MonoBehaviour> Wake() {
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live) if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
			foreach (MonoBehaviour b in live) if (!b.started) { b.started = true; b.Call("Start"); }
			return live;
		}

		private static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray()) {
				if (!o.activeInHierarchy) continue;
				foreach (Component c in o.components) if (c is MonoBehaviour) live.Add((MonoBehaviour)c);
			}
			return live;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	public static class Application {
		public static int loadedLevel {
			get { return Engine.loadedLevel; }
		}

		public static void Quit() {
			Debug.Log("Application.Quit()");
		}

		/// <summary>The scene is replaced at the end of the frame, as in Unity.</summary>
		public static void LoadLevel(int index) {
			Engine.pendingLevel = index;
		}

		public static AsyncOperation LoadLevelAsync(string name) {
			AsyncOperation load = new AsyncOperation();
			load.level = Engine.SceneIndex(name);
			Engine.loads.Add(load);
			return load;
		}
	}

	/// <summary>Progress climbs to 0.9 and waits there until allowSceneActivation.</summary>
	public class AsyncOperation {
		public float progress;
		public bool isDone;
		public bool allowSceneActivation = true;
		internal int level;
	}

	public static class Time {
		public static float time;
		public static float timeScale = 1f;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyUp(KeyCode key) {
			return Engine.keysUp.Contains(key);
		}
	}

	public static class Random {
		private static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }

		public override string ToString() {
			// The components print unformatted, as RGBA(1, 1, 1, 1); Unity formats each one to
			// three decimals, as RGBA(1.000, 1.000, 1.000, 1.000).
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept only in memory and lost when the process ends; Unity saves them to disk.
		/// </summary>
		private static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			object value;
			return prefs.TryGetValue(key, out value) ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			prefs[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0f) {
			object value;
			return prefs.TryGetValue(key, out value) ? (float)value : defaultValue;
		}

		public static void SetFloat(string key, float value) {
			prefs[key] = value;
		}

		public static void DeleteAll() {
			prefs.Clear();
		}
	}

	public class AudioClip {
		public string name;
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Debug.Log("sound: " + clip.name);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}
}
