/*
 * Drives Host as its console loop would, with a Press then a Frame per step, and checks saved
 * levels, the loaded scene, shown objects and ad requests for each kind of button. State lives in
 * statics (PlayerPrefs, Time, Application and the ad list), so each test first sets levels or
 * loads a scene, and clears the ads before counting them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share static state, run one after another.
public class Jobs {
	/// <summary>
	/// The very list the ads stub fills, so clearing it here empties the requests Host prints.
	/// </summary>
	static List<string> ads = AdsManager.Instance.requests;

	static void Run (string line) {
		Host.Press (line);
		Host.Frame ();
	}

	[Fact]
	public void LevelSelectHidesTheLocksOfUnlockedLevels () {
		PlayerPrefs.SetInt ("levels", 4);
		Host.Load (2);
		for (int level = 2; level <= 10; level++)
			Assert.Equal (level > 4, Host.Find ("level" + level + "_lock").activeSelf);
		// A saved value past the last level still unlocks level 10.
		PlayerPrefs.SetInt ("levels", 11);
		Host.Load (2);
		Assert.False (Host.Find ("level10_lock").activeSelf);
	}

	[Fact]
	public void LevelButtonOpensItsScene () {
		PlayerPrefs.SetInt ("levels", 10);
		for (int level = 1; level <= 10; level++) {
			Host.Load (2);
			ads.Clear ();
			// Press alone changes the selection screen; the level scene loads only in the Frame
			// that follows.
			Host.Press ("level" + level);
			Assert.False (Host.Find ("level_selection").activeSelf);
			Assert.True (Host.Find ("loadingg").activeSelf);
			Assert.Equal ("ShownativeaddsmallTopCentre", ads.Single ());
			Host.Frame ();
			Assert.Equal (level + 2, Application.loadedLevel);
			Assert.Equal (level, levels.levelno);
		}
	}

	[Fact]
	public void WinningRaisesTheSavedLevelsOnly () {
		PlayerPrefs.SetInt ("levels", 0);
		Host.Load (2);
		Run ("level1");
		Run ("win");
		Assert.Equal (2, PlayerPrefs.GetInt ("levels"));
		Run ("next");
		Run ("win");
		Assert.Equal (3, PlayerPrefs.GetInt ("levels"));
		// Replaying level 1 must not lower the saved 3 back to 2.
		Host.Load (2);
		Run ("level1");
		Run ("win");
		Assert.Equal (3, PlayerPrefs.GetInt ("levels"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumeOrRestart () {
		Host.Load (5);
		ads.Clear ();
		Run ("pause");
		Assert.True (Host.Find ("pausepanel").activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("ShowHeyzappUnityAndAdmob", ads.Single ());
		Run ("resume");
		Assert.False (Host.Find ("pausepanel").activeSelf);
		Assert.Equal (1, Time.timeScale);
		Run ("pause");
		// Restart sets timeScale back to 1 before the frame, while the reload itself happens in
		// Frame.
		Host.Press ("restart");
		Assert.Equal (1, Time.timeScale);
		Host.Frame ();
		Assert.Equal (5, Application.loadedLevel);
		Assert.False (Host.Find ("pausepanel").activeSelf);
	}

	[Fact]
	public void EscapeAsksBeforeQuitting () {
		Host.Load (1);
		ads.Clear ();
		Run ("escape");
		Assert.True (Host.Find ("Escape").activeSelf);
		Assert.Equal ("ShowUnityAdd", ads.Single ());
		Run ("no");
		Assert.False (Host.Find ("Escape").activeSelf);
		Run ("yes");
		Assert.True (Application.quit);
	}

	[Fact]
	public void ButtonsOpenTheirScenes () {
		foreach (var (from, button, to) in new[] { (1, "play", 2), (2, "back", 1), (4, "main", 1), (4, "back", 1), (4, "next", 5) }) {
			Host.Load (from);
			Run (button);
			Assert.Equal (to, Application.loadedLevel);
		}
	}
}
