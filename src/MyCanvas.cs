using UnityEngine;

public class MyCanvas : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Used by the UI buttons: restart goes back to the menu, exit closes the app.
	/// </summary>
	public void Restart(){
		Application.LoadLevel("Menu");
	}

	public void Exit(){
		Application.Quit();
	}
}
