/*
 * Drives the in-game buttons: Escape opens a quit prompt, pause stops time with timeScale 0 behind
 * a panel, and resume, restart and next set timeScale back to 1 so the current or next scene does
 * not start frozen.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
	public GameObject Escape;
	public GameObject env;
	public GameObject pausepanel;

	void Start () {
		Time.timeScale = 1;
	env.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Escape.SetActive(true);
					AdsManager.Instance.ShowUnityAdd();
		}
	}

	public void play(){
		Application.LoadLevel (2);
	}
	public void resume(){
		pausepanel.SetActive (false);
		Time.timeScale = 1;
	}
	public void restart(){
		Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
	}
	public void restart2(){
		Time.timeScale = 1;
			Application.LoadLevel (Application.loadedLevel);
	}
	public void main(){
			Application.LoadLevel (1);
	}
	public void next(){
		Application.LoadLevel (Application.loadedLevel + 1);
		// Keeps the shared level number in step with the next scene's build index; unlock reads it
		// when saving progress.
		levels.levelno++;
		Time.timeScale = 1;
	}
	public void pause(){
		pausepanel.SetActive (true);
		Time.timeScale = 0;
		AdsManager.Instance.ShowHeyzappUnityAndAdmob();
	}
	public void back(){
		Application.LoadLevel (1);
	}
	public void yes(){
		Application.Quit ();
	}
	public void no(){
		Escape.SetActive (false);
	}
}
