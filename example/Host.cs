// Host: does the Unity engine's part for src/: builds the scenes, presses buttons, runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host {
	// The current scene's objects; the first holds its scripts.
	public static List<GameObject> scene;

	static void Main () {
		Load (1);
		Print ();
		for (string line; !Application.quit && (line = Console.ReadLine ()) != null; ) {
			Press (line);
			Frame ();
			Print ();
		}
	}

	// Scene 1 is the menu, 2 the level select, 3 to 12 levels 1 to 10.
	public static void Load (int index) {
		// An index outside the build leaves the current scene and loadedLevel unchanged.
		if (index < 1 || index > 12) {
			Console.WriteLine ("no scene " + index + " in the build");
			return;
		}
		Application.loadedLevel = index;
		// Old coroutines are dropped so that none resumes against the new scene.
		MonoBehaviour.routines.Clear ();
		scene = new List<GameObject> ();
		// Must be first: Press looks for buttons only in scene[0], and Print skips it.
		var scripts = Add ("scripts");
		if (index == 2) {
			// Range (2, 9) gives 2 to 10, so the locks are level2_lock to level10_lock and level 1
			// has none.
			scripts.AddComponent<code> ().images = Enumerable.Range (2, 9).Select (i => Add ("level" + i + "_lock")).ToArray ();
			var select = scripts.AddComponent<levels> ();
			select.level_selection = Add ("level_selection");
			select.loadingg = Add ("loadingg", false);
			scripts.AddComponent<Extra_work> ();
		} else {
			var play = scripts.AddComponent<GamePlay> ();
			play.Escape = Add ("Escape", false);
			play.env = Add ("env");
			play.pausepanel = Add ("pausepanel", false);
			if (index > 2)
				Add ("complete", false).AddComponent<unlock> ();
		}
		foreach (var o in scene.Where (o => o.activeSelf))
			o.SendMessage ("Start");
	}

	static GameObject Add (string name, bool shown = true) {
		var o = new GameObject (name) { activeSelf = shown };
		scene.Add (o);
		return o;
	}

	public static GameObject Find (string name) {
		return scene.Find (o => o.name == name);
	}

	public static void Press (string line) {
		// DeclaredOnly keeps inherited methods such as StartCoroutine from counting as buttons.
		var flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
		var script = scene[0].scripts.Find (s => s.GetType ().GetMethod (line, flags) != null);
		// escape only marks the key as held for the next Frame. win needs a level scene, where
		// complete exists. A button such as level5 is refused while level5_lock is shown.
		if (line == "escape")
			Input.held = KeyCode.Escape;
		else if (line == "win" && Find ("complete") != null)
			Find ("complete").SetActive (true);
		else if (script == null)
			Console.WriteLine ("no button " + line);
		else if (Find (line + "_lock")?.activeSelf == true)
			Console.WriteLine (line + " is locked");
		else
			script.GetType ().GetMethod (line, flags).Invoke (script, null);
	}

	// A frame lasts a second: Update, the coroutines due, then the scene that LoadLevel asked for.
	public static void Frame () {
		// While timeScale is 0, time stands still, so coroutines waiting on WaitForSeconds don't
		// come due.
		Time.time += Time.timeScale;
		foreach (var o in scene.Where (o => o.activeSelf))
			o.SendMessage ("Update");
		MonoBehaviour.ResumeCoroutines ();
		// A key is held for one frame, so GetKeyDown is true in that frame only.
		Input.before = Input.held;
		Input.held = null;
		// Loading last means this frame's Update and coroutines ran in the old scene.
		if (Application.requested is int index) {
			Application.requested = null;
			Load (index);
		}
	}

	static void Print () {
		var shown = scene.Skip (1).Where (o => o.activeSelf).Select (o => o.name);
		Console.WriteLine ($"scene {Application.loadedLevel} timeScale {Time.timeScale} levels {PlayerPrefs.GetInt ("levels")} shown [{string.Join (" ", shown)}] ads [{string.Join (" ", AdsManager.Instance.requests)}]");
		// Each printed line thus lists only the ads asked for since the previous one.
		AdsManager.Instance.requests.Clear ();
	}
}
