// Stand-in for the Unity 4 engine, not the engine: the members the scripts call, and Time.Frame() to run a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// The rotation argument is ignored here, unlike Unity, which gives the copy that rotation.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			source.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
			copy.transform.position = position;
			Debug.Log("Instantiate " + copy.name);
			return copy;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name, tag = "Untagged";
		public GameObject (string name) { this.name = name; scene.Add(this); AddComponent<Transform>(); }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public static GameObject Find (string name) { return scene.Find(o => o.name == name); }
		public T AddComponent<T> () where T : Component, new() { T component = new T(); Add(component); return component; }
		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }

		internal void Add (Component component) {
			component.gameObject = this;
			components.Add(component);
			Call(component, "Awake");
		}

		public void SendMessage (string method, object value = null) {
			// A message no component has a method for is dropped silently here, while Unity's
			// SendMessage by default logs an error.
			components.ToList().ForEach(c => Call(c, method, value));
		}

		internal static void Call (Component component, string method, object value = null) {
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (info != null) {
				info.Invoke(component, info.GetParameters().Length > 0 ? new object[] { value } : null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal Dictionary<string, float> invokes = new Dictionary<string, float>();
		public void Invoke (string method, float time) { invokes[method] = Time.time + time; }
		public static void print (object message) { Debug.Log(message); }
	}

	public class Transform : Component { public Vector3 position; }
	public class ParticleSystem : Component { }
	public class Renderer : Component { public string sortingLayerName; }
	public class Collider2D : Component { }
	public class Collision2D { public GameObject gameObject; }

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		/// <summary>
		/// Forces and gravity change only velocity here and no Transform moves, unlike Unity's
		/// physics, which also moves the body.
		/// </summary>
		public void AddForce (Vector2 force) { velocity.x += force.x * 0.02f; velocity.y += force.y * 0.02f; }
	}

	public class AudioSource : Component {
		public float pitch = 1;
		public void Play () { Debug.Log("Play " + name + " at pitch " + pitch); }
	}

	public class Animator : Component {
		static Dictionary<int, string> names = new Dictionary<int, string>();
		public string trigger;
		public Dictionary<string, float> floats = new Dictionary<string, float>();
		public static int StringToHash (string name) { names[name.GetHashCode()] = name; return name.GetHashCode(); }
		public void SetTrigger (int id) { trigger = names[id]; Debug.Log("SetTrigger " + trigger); }
		public void SetFloat (string name, float value) { floats[name] = value; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Quaternion {
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion(); }
	}

	public enum KeyCode { Mouse0, Escape }

	public static class Input {
		internal static KeyCode[] keys;
		public static bool GetKeyDown (KeyCode key) { return keys.Contains(key); }
		/// <summary>
		/// GetKey is true only in the frame the key was passed to Time.Frame, unlike Unity, where
		/// it stays true while the key is held.
		/// </summary>
		public static bool GetKey (KeyCode key) { return keys.Contains(key); }
	}

	public static class Time {
		static int frameCount;
		/// <summary>
		/// Each Frame counts as exactly 0.02 seconds, unlike Unity, where Time.time follows real
		/// elapsed time.
		/// </summary>
		public static float time { get { return frameCount * 0.02f; } }

		public static void Frame (params KeyCode[] down) {
			Input.keys = down;
			List<GameObject> level = GameObject.scene;
			Action<MonoBehaviour, string> call = (b, method) => { if (GameObject.scene == level) GameObject.Call(b, method); };
			foreach (MonoBehaviour behaviour in level.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList()) {
				if (!behaviour.started) {
					behaviour.started = true;
					call(behaviour, "Start");
				}
				call(behaviour, "Update");
				foreach (string method in behaviour.invokes.Keys.Where(m => behaviour.invokes[m] <= time).ToList()) {
					behaviour.invokes.Remove(method);
					call(behaviour, method);
				}
			}
			foreach (Rigidbody2D body in GameObject.scene.SelectMany(o => o.components).OfType<Rigidbody2D>()) {
				body.velocity.y -= 9.81f * 0.02f;
			}
			frameCount++;
		}
	}

	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Debug { public static void Log (object message) { Console.WriteLine(message); } }

	public static class PlayerPrefs {
		public static Dictionary<string, object> saved = new Dictionary<string, object>();
		public static int GetInt (string key, int defaultValue) { return saved.ContainsKey(key) ? (int)saved[key] : defaultValue; }
		public static void SetInt (string key, int value) { saved[key] = value; }
		public static void SetString (string key, string value) { saved[key] = value; }
	}

	public static class Application {
		public static int loadedLevel;
		public static bool quitting;
		public static Action<int> host;
		public static void LoadLevel (int level) {
			Debug.Log("LoadLevel " + level);
			GameObject.scene = new List<GameObject>();
			loadedLevel = level;
			host(level);
		}
		public static void Quit () { Debug.Log("Quit"); quitting = true; }
	}
}
