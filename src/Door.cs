/*
 * Opens the door once, with a sound, when the shared Tiempo equals TiempoActua. It plays a knock
 * clip whenever the DoorKonck1 or DoorKonck2 flag is set, then clears that flag so each request
 * plays once.
 */
using UnityEngine;

public class Door : MonoBehaviour {

	public AudioClip Knock1;
	public AudioClip Knock2;
	public AudioClip DoorOpen;
	public Animator anim;

	public int TiempoActua;
	private bool Sonado;
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;

		// These flags are cleared on start so stored values do not cause a knock when the level
		// loads.
		PlayerPrefs.SetInt("DoorKonck1",0);
		PlayerPrefs.SetInt("DoorKonck2",0);
	}
	
	// Update is called once per frame
	void Update () {

		// Sonado keeps the door from opening again on the later frames while Tiempo still holds
		// this value.
		if (PlayerPrefs.GetInt("Tiempo")==TiempoActua && Sonado==false){
			Sonado=true;
			anim.SetBool("Abrir",true);
			GetComponent<AudioSource>().PlayOneShot(DoorOpen);
		}



		if (PlayerPrefs.GetInt("DoorKonck1")==1){
			GetComponent<AudioSource>().PlayOneShot(Knock1);
			PlayerPrefs.SetInt("DoorKonck1",0);
		}
		
		if (PlayerPrefs.GetInt("DoorKonck2")==1){
			GetComponent<AudioSource>().PlayOneShot(Knock2);
			PlayerPrefs.SetInt("DoorKonck2",0);
		}
	}
}
