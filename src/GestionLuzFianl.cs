/*
 * Gives the same lights-off pulse as GestionLuz, but starts it on entering phase 5 rather than at
 * a set second. Luces drops to 0 with a sound and returns to 1 after TiempoApagado.
 */
using UnityEngine;
using System.Collections;

public class GestionLuzFianl : MonoBehaviour {

	public AudioClip Sonido;
	public int TiempoApagado;
	private bool sonado;


	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("Luces",1);
	}
	
	// Update is called once per frame
	void Update () {


		// Fase stays at 5 for many frames, so sonado limits the pulse to once.
		if (PlayerPrefs.GetInt("Fase")==5 && sonado==false){
			sonado=true;
			StartCoroutine(ApagaLuces());
		}
	
	}

	public IEnumerator ApagaLuces(){
	
		
		PlayerPrefs.SetInt("Luces",0);
		GetComponent<AudioSource>().PlayOneShot(Sonido);
		yield return new WaitForSeconds(TiempoApagado);
		PlayerPrefs.SetInt("Luces",1);
		
	}
}
