/*
 * Level-select buttons: each levelN hides the selection panel, shows a loading panel, loads build
 * index N + 2 and records N in the static levelno, which GamePlay.next and unlock read after the
 * scene changes. A coroutine hides the loading panel after five seconds.
 */
using UnityEngine;
using System.Collections;

public class levels : MonoBehaviour {
	public GameObject level_selection;
	public GameObject loadingg;
	/// <summary>
	/// Static so it outlives scene loads; a 1-based level number, while the matching build index is
	/// levelno + 2.
	/// </summary>
	public static int levelno;

	// Use this for initialization
	void Start () {
		// Resets time scale, since a pause during gameplay leaves it at 0 and the scaled wait in
		// loading_panel would never finish.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
			
	}
	public void level1(){
		level_selection.SetActive(false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		// Build index 3 holds level 1.
		Application.LoadLevel (3);
		// Set after the load call, but LoadLevel completes at the end of the frame, so the value
		// is in place before the new scene runs.
		levelno = 1;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level2(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (4);
		levelno = 2;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level3()
	{
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (5);
		levelno = 3;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level4(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (6);
		levelno = 4;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level5(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (7);
		levelno = 5;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level6(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (8);
		levelno = 6;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level7(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (9);
		levelno = 7;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level8(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (10);
		levelno = 8;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level9(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (11);
		levelno = 9;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	public void level10(){
		level_selection.SetActive (false);
		loadingg.SetActive (true);
		StartCoroutine (loading_panel ());
		Application.LoadLevel (12);
		levelno = 10;
		AdsManager.Instance.ShownativeaddsmallTopCentre();
	}
	
	/// <summary>
	/// Hides the loading panel after five seconds of scaled game time.
	/// </summary>
	IEnumerator loading_panel()
	{
		yield return new WaitForSeconds (5f);
		loadingg.SetActive (false);
	}
}
