using UnityEngine;

public class Deetectamiraring : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
		
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Looking at this spot ends phase 2 early and reopens the eyes as the timed end does; the timer
	/// is not reset here.
	/// </summary>
	void OnTriggerEnter(Collider Coll) {
		
		if (Coll.gameObject.tag=="DondeMiro" && PlayerPrefs.GetInt("Fase")==2){
			PlayerPrefs.SetInt("Fase",3);		
			StartCoroutine(FindObjectOfType<ControlDelMal>().AbreOjosRetardo());
			}			
		}
	
}
