// Stands in for Unity's engine (UnityEngine.dll), which is not here: only what the scripts in src/ call,
// and what a host (examples/Opening, tests/) needs to drive them as the engine would.
// No rendering, physics, sound or scenes: velocities, colours, textures and clips are just kept.
// A host makes the GameObjects and adds their components, then runs the frames itself:
// it sets Time.deltaTime, Input.mouseDown (the left button went down this frame) and Input.axes,
// sends the engine's messages with GameObject.SendMessage ("Start", "Update", "OnMouseUp",
// "OnTriggerStay2D"...), and reads the level asked for in Application.loadedLevelName.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		public static implicit operator bool (Object o) {
			return (object)o != null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class GameObject : Object {
		static List<GameObject> made = new List<GameObject> ();
		List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject (string name = "GameObject") {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			made.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T) return (T)(object)c;
			}
			return default(T);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public void SetActiveRecursively (bool state) {
			activeSelf = state;
			foreach (GameObject g in made) {
				if (g.transform.parent == transform) g.SetActiveRecursively (state);
			}
		}

		// The newest active object of that name, so that a host's new scene hides an old one.
		public static GameObject Find (string name) {
			for (int i = made.Count - 1; i >= 0; i--) {
				if (made [i].activeSelf && made [i].name == name) return made [i];
			}
			return null;
		}

		public void SendMessage (string methodName) {
			SendMessage (methodName, null);
		}

		// Calls the method of that name, whatever its access, on each MonoBehaviour of the object.
		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray ()) {
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (!(c is MonoBehaviour) || m == null) continue;
				object[] args = m.GetParameters ().Length == 0 ? null : new object[] { value };
				m.Invoke (c, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator * (Vector2 a, float d) {
			return new Vector2 (a.x * d, a.y * d);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color yellow { get { return new Color (1, 0.92f, 0.016f, 1); } }
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public static class Input {
		public static bool mouseDown;
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseDown;
		}

		public static float GetAxis (string axisName) {
			float v;
			axes.TryGetValue (axisName, out v);
			return v;
		}
	}

	// Several scripts log every frame: the log goes to the trace, not the console.
	public static class Debug {
		public static void Log (object message) {
			System.Diagnostics.Trace.WriteLine (message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static int GetInt (string key) {
			return GetInt (key, 0);
		}

		public static int GetInt (string key, int defaultValue) {
			object v;
			return prefs.TryGetValue (key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetString (string key, string value) {
			prefs [key] = value;
		}

		public static string GetString (string key) {
			object v;
			return prefs.TryGetValue (key, out v) && v is string ? (string)v : string.Empty;
		}

		public static void Save () {
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string name, float value) {
			floats [name] = value;
		}

		public float GetFloat (string name) {
			float v;
			floats.TryGetValue (name, out v);
			return v;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour {
	}

	public class Texture : Object {
	}

	public class SerializeField : Attribute {
	}

	public class MultilineAttribute : Attribute {
	}
}
