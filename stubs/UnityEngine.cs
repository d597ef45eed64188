// Stand-in for the Unity engine (UnityEngine), which can't be had here: a scene of GameObjects whose
// components wake as they are added, Resources read from files beside the program, PlayerPrefs kept in
// PlayerPrefs.txt beside the program, and Debug writing to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original) {
			GameObject prefab = (GameObject)original;
			// The clone keeps the prefab's name, where Unity appends "(Clone)", and gets new
			// components rather than copies of their field values.
			GameObject clone = new GameObject (prefab.name);
			foreach (Type type in prefab.components) {
				clone.AddComponent (type);
			}
			return clone;
		}

		public static void Destroy(Object obj) {
			// Removal is immediate and calls no OnDestroy; Unity runs OnDestroy and destroys at
			// the end of the frame.
			GameObject.scene.Remove (obj as GameObject);
		}
	}

	public class MonoBehaviour : Object {
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Type> components = new List<Type> ();

		public GameObject(string name) {
			this.name = name;
			scene.Add (this);
		}

		internal GameObject() {
		}

		public static GameObject Find(string name) {
			return scene.Find (go => go.name == name);
		}

		public T AddComponent<T>() where T : MonoBehaviour {
			return (T)AddComponent (typeof(T));
		}

		internal MonoBehaviour AddComponent(Type type) {
			components.Add (type);
			MonoBehaviour component = (MonoBehaviour)Activator.CreateInstance (type);
			component.name = name;
			// Start runs here at once; Unity calls Awake on adding but defers Start until just
			// before the object's first Update.
			foreach (string message in new string[] { "Awake", "Start" }) {
				MethodInfo method = type.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke (component, null);
				}
			}
			return component;
		}
	}

	public class TextAsset : Object {
		public string text;
	}

	public class Resources {
		public static Object Load(string path) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path);
			if (File.Exists (file + ".txt")) {
				return new TextAsset { name = path, text = File.ReadAllText (file + ".txt") };
			}
			if (File.Exists (file + ".prefab")) {
				GameObject prefab = new GameObject { name = Path.GetFileName (path) };
				foreach (string line in File.ReadAllLines (file + ".prefab")) {
					prefab.components.Add (Type.GetType (line, true));
				}
				return prefab;
			}
			return null;
		}
	}

	public class PlayerPrefs {
		static string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs() {
			if (prefs == null) {
				prefs = new Dictionary<string, string> ();
				if (File.Exists (file)) {
					foreach (string line in File.ReadAllLines (file)) {
						int i = line.IndexOf ('=');
						if (i > 0) {
							prefs [line.Substring (0, i)] = line.Substring (i + 1);
						}
					}
				}
			}
			return prefs;
		}

		public static int GetInt(string key, int defaultValue) {
			string value;
			return Prefs ().TryGetValue (key, out value) ? int.Parse (value) : defaultValue;
		}

		public static void SetInt(string key, int value) {
			Prefs () [key] = value.ToString ();
		}

		public static string GetString(string key, string defaultValue) {
			string value;
			return Prefs ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value) {
			Prefs () [key] = value;
		}

		public static void DeleteAll() {
			prefs = new Dictionary<string, string> ();
		}

		/// <summary>
		/// Nothing reaches the file unless Save is called; Unity also saves on quit.
		/// </summary>
		public static void Save() {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in Prefs ()) {
				lines.Add (pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines (file, lines);
		}
	}

	public class Debug {
		public static void Log(object message) {
			Console.WriteLine (message);
		}

		public static void LogFormat(string format, params object[] args) {
			Console.WriteLine (format, args);
		}

		public static void LogError(object message) {
			Console.Error.WriteLine (message);
		}

		public static void LogErrorFormat(string format, params object[] args) {
			Console.Error.WriteLine (format, args);
		}
	}

	public class Application {
		public static string productName = "Program";
		public static string bundleIdentifier = "it.lorvario.xpbooster.fruit";
	}
}

namespace UnityEngine.SocialPlatforms {
}
