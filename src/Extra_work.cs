using UnityEngine;

public class Extra_work : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void back(){
		// Scene 1 is also where GamePlay.main and back go.
		Application.LoadLevel (1);
	}
}
