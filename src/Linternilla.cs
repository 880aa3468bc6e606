using UnityEngine;
using System.Collections;

/// <summary>
/// Turns the flashlight on at second 43 of phase 8 and off half a second into phase 10's second 1.
/// </summary>
public class Linternilla : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==43){
			GetComponent<Light>().enabled=true;

		}

		// True for about a second of frames, so several Apaga coroutines start; they all do the
		// same thing.
		if (PlayerPrefs.GetInt("Fase")==10 && PlayerPrefs.GetInt("Tiempo")==1){
			StartCoroutine(Apaga());		
		}
	}

	public IEnumerator Apaga(){

		yield return new WaitForSeconds(0.5f);
		GetComponent<Light>().enabled=false;
		
	}
}
