// A stand-in for the Unity engine: the members that src/, the example and the tests call.
// No renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 { public float x, y; }
	public struct Quaternion { public static Quaternion identity; }
	public enum KeyCode { Escape = 27 }

	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 down = new Vector3 (0, -1, 0);
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);
		public static Vector3 operator / (Vector3 a, float f) => new Vector3 (a.x / f, a.y / f, a.z / f);
		public static float Distance (Vector3 a, Vector3 b) {
			var d = a + b * -1;
			return MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public static class Time { public static float deltaTime; }

	public static class Random {
		// Leaves the upper bound out.
		public static int Range (int min, int max) => System.Random.Shared.Next (min, max);
	}

	// Set by the host; a key press lasts one frame.
	public static class Input {
		public static int touchCount;
		public static KeyCode? key;
		public static bool GetKeyDown (KeyCode k) => key == k;
	}

	// Kept in the working folder.
	public static class PlayerPrefs {
		public static float GetFloat (string key, float defaultValue) =>
			File.Exists (key + ".pref") ? float.Parse (File.ReadAllText (key + ".pref")) : defaultValue;
		public static void SetFloat (string key, float value) { File.WriteAllText (key + ".pref", value.ToString ()); }
	}

	public static class Application {
		public static void LoadLevel (int index) { Engine.next = index; }
		public static void Quit () { Engine.quit = true; }
	}

	public class Object {
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			// Unity copies the whole object with its children and runs Awake on the copies; here
			// each component is a shallow MemberwiseClone, so reference fields still point at the
			// original's objects.
			var clone = new GameObject { tag = original.tag };
			clone.transform.position = position;
			foreach (var c in original.components) {
				var copy = (Component) c.MemberwiseClone ();
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			Engine.scene.Add (clone);
			return clone;
		}
		public static void Destroy (GameObject g) { g.destroyed = true; }
	}

	public class GameObject : Object {
		/// <summary>
		/// Unity gives a new GameObject the tag "Untagged" and throws when an undefined tag is set;
		/// here the tag starts null and accepts any string.
		/// </summary>
		public string tag;
		internal bool destroyed;
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		public static GameObject FindWithTag (string tag) => Engine.scene.Find (g => g.tag == tag);
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class MonoBehaviour : Component { internal bool started; }

	public class Transform {
		public Vector3 position;
		public void Translate (float x, float y, float z) { position += new Vector3 (x, y, z); }
	}

	public class MeshRenderer : Component { public Material material = new Material (); }
	public class Material { public Vector2 mainTextureOffset; }

	// The frame loop, driven by the host.
	public static class Engine {
		public static Action[] levels;
		public static List<GameObject> scene = new List<GameObject> ();
		public static int level, next = -1;
		public static bool quit;

		public static void Step (float deltaTime) {
			Time.deltaTime = deltaTime;
			var behaviours = scene.SelectMany (g => g.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var b in behaviours.Where (b => !b.started)) { b.started = true; Call (b, "Start"); }
			foreach (var b in behaviours) Call (b, "Update");
			scene.RemoveAll (g => g.destroyed);
			Input.key = null;
			Input.touchCount = 0;
			// A level asked for replaces the scene.
			if (next >= 0) {
				scene.Clear ();
				level = next;
				next = -1;
				levels[level] ();
			}
		}

		// Start and Update are private: called by name.
		static void Call (MonoBehaviour b, string name) {
			b.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (b, null);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
