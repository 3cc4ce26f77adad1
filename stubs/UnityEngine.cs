// Stand-in for the Unity engine: only the members that src/ and example/ call, kept in memory.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new ();

		public static int GetInt (string key) {
			return values.GetValueOrDefault (key);
		}
		public static void SetInt (string key, int value) {
			values[key] = value;
		}
	}

	public static class Time {
		public static float timeScale = 1, time;
	}

	public static class Application {
		public static int loadedLevel;
		// Loaded by the host when the frame ends.
		public static int? requested;
		public static bool quit;

		public static void LoadLevel (int index) {
			requested = index;
		}
		public static void Quit () {
			quit = true;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		// The key held this frame, and the frame before.
		public static KeyCode? held, before;

		public static bool GetKeyDown (KeyCode key) {
			return held == key && before != key;
		}
	}

	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public List<MonoBehaviour> scripts = new ();

		public GameObject (string name) {
			this.name = name;
		}
		public T AddComponent<T> () where T : MonoBehaviour, new () {
			var script = new T ();
			scripts.Add (script);
			return script;
		}
		public void SetActive (bool value) {
			if (activeSelf == value)
				return;
			activeSelf = value;
			SendMessage (value ? "OnEnable" : "OnDisable");
		}
		/// <summary>
		/// A method that no script has is skipped silently here, while Unity by default logs an
		/// error.
		/// </summary>
		public void SendMessage (string method) {
			foreach (var script in scripts)
				script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (script, null);
		}
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour {
		// Each with the scaled time at which it resumes.
		public static List<(float due, IEnumerator routine)> routines = new ();

		/// <summary>
		/// Coroutines run on in one static list until the next Load, while Unity stops them when
		/// their object is deactivated.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) {
			Resume (routine);
		}
		static void Resume (IEnumerator routine) {
			if (routine.MoveNext ())
				routines.Add ((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), routine));
		}
		public static void ResumeCoroutines () {
			foreach (var waiting in routines.ToArray ()) {
				if (waiting.due <= Time.time) {
					routines.Remove (waiting);
					Resume (waiting.routine);
				}
			}
		}
	}
}
