/*
 * Raises the saved unlocked-level count to levelno + 1 when enabled, never lowering it.
 */
using UnityEngine;

public class unlock : MonoBehaviour {

	void OnEnable(){
		if (PlayerPrefs.GetInt ("levels") < levels.levelno + 1) {
			PlayerPrefs.SetInt ("levels", levels.levelno+1);
		}
	}
	void OnDisable(){
	
	}
}
