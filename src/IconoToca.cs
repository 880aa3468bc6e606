using UnityEngine;

/// <summary>
/// Marks the tap point; removed when it is tapped.
/// </summary>
public class IconoToca : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Des(){
		
		// A zero delay still removes it at the end of the frame, not straight away.
		Destroy(gameObject,0);
	}
}
