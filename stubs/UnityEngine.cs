// Stand-in for the Unity engine: no clock, drawing or physics; coroutines end at once.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public enum KeyCode { None, Escape }

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion { public static Quaternion identity; }

	public class GameObject {
		public bool activeSelf = true, removed;
		Dictionary<System.Type, Component> components = new ();
		public Transform transform => GetComponent<Transform> ();
		public void SetActive (bool value) { activeSelf = value; }
		/// <summary>
		/// Unlike Unity, where GetComponent gives null for a missing component, this stub adds one
		/// on first request.
		/// </summary>
		public T GetComponent<T> () where T : Component, new () {
			if (!components.ContainsKey (typeof (T)))
				components[typeof (T)] = new T { gameObject = this };
			return (T)components[typeof (T)];
		}
	}

	public class Component {
		public GameObject gameObject { get; set; }
		public void SendMessage (string methodName, object value = null) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Invoke (this, value == null ? null : new[] { value });
		}
	}

	public class Transform : Component { public Vector3 localEulerAngles; }
	public class TextMesh : Component { public string text; }
	public class Rigidbody2D : Component { public Vector3 velocity; }
	public class Collider2D : Component { }

	public class MonoBehaviour : Component {
		public static GameObject lastInstantiated;
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) => lastInstantiated = new GameObject ();
		/// <summary>
		/// Only marks the object removed, at once and ignoring t; Unity destroys it after t
		/// seconds.
		/// </summary>
		public static void Destroy (GameObject obj, float t) { obj.removed = true; }
		/// <summary>
		/// Runs the whole routine at once, so waits take no time; Unity resumes it over later
		/// frames.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { while (routine.MoveNext ()) { } }
	}

	public class WaitForSeconds { public WaitForSeconds (float seconds) { } }

	public struct Touch { public Vector3 position; }

	public static class Input {
		public static KeyCode key;
		public static Touch[] touches = { };
		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches[index];
		public static bool GetKeyDown (KeyCode code) => key == code;
	}

	public class Camera {
		public static Camera main = new ();
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public static class PlayerPrefs {
		static Dictionary<string, float> floats = new ();
		public static float GetFloat (string key) => floats.GetValueOrDefault (key);
		public static void SetFloat (string key, float value) { floats[key] = value; }
	}

	public static class Application {
		public static string levelToLoad;
		public static bool hasQuit;
		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void Quit () { hasQuit = true; }
	}
}

namespace UnityEngine.UI {
	public class Text { public string text; }
}

namespace UnityEngine.SceneManagement { }
