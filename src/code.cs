/*
 * Hides lock images for levels that PlayerPrefs records as unlocked.
 */
using UnityEngine;

public class code : MonoBehaviour {
	public GameObject[] images;
	int unlockedLevels;

	void Start () {
		Time.timeScale = 1;
		unlockedLevels = PlayerPrefs.GetInt ("levels");
		LevelUnlock ();
	}
	void Update () {
	}
	void LevelUnlock(){
		// Image i-2 covers level i, so a saved value of 3 hides images 0 and 1; a missing key
		// reads as 0 and hides none.
		for (int i = 2; i <= unlockedLevels && i - 2 < images.Length; i++) {
			images[i - 2].SetActive(false);
		}
	}
}
