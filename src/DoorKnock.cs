/*
 * Requests one knock at second TiempoActua: it sets DoorKonck1 if Knock1 is true and DoorKonck2
 * otherwise. Door polls these flags and plays the sound.
 */
using UnityEngine;

public class DoorKnock : MonoBehaviour {

	public int TiempoActua;
	public bool sonado;
	public bool Knock1;
	public bool Knock2;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("Tiempo")==TiempoActua && sonado==false && Knock1==true){
			sonado=true;
			PlayerPrefs.SetInt("DoorKonck1",1);
		}

		if (PlayerPrefs.GetInt("Tiempo")==TiempoActua && sonado==false && Knock1==false){
			sonado=true;
			PlayerPrefs.SetInt("DoorKonck2",1);
		}
	  }
}
