using UnityEngine;

/// <summary>
/// Any touch goes to case selection; Escape quits the app.
/// </summary>
public class DetectaTouch1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();	
		}

		// GetMouseButton stays true while held, so the load call repeats each frame until the
		// scene changes.
		if (Input.GetMouseButton(0)){
			Application.LoadLevel("CaseSalect");
				}
	
	 }



}
