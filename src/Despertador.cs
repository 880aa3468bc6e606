/*
 * Writes clock text to this TextMesh from the shared phase and second: times at phase 2 second 3,
 * in phases 4 and 5, and at the start of phase 8, then a blank at phase 8 second 37.
 */
using UnityEngine;

public class Despertador : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==37){
			GetComponent<TextMesh>().text=" ";
		}

		if (PlayerPrefs.GetInt("Fase")==2 && PlayerPrefs.GetInt("Tiempo")==3){
			GetComponent<TextMesh>().text="01:29";
		}
		if (PlayerPrefs.GetInt("Fase")==4){
			GetComponent<TextMesh>().text="01:30";
		}
		if (PlayerPrefs.GetInt("Fase")==5){
			GetComponent<TextMesh>().text="02:49";
		}
		// This matches only while the rounded time is 0, which means T is under 0.5 after the
		// reset.
		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")<1){
			GetComponent<TextMesh>().text="02:50";
		}



	}
}
