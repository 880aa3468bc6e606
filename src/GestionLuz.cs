/*
 * At second TiempoActua, once, sets Luces to 0 and plays its clip, then sets Luces back to 1 after
 * TiempoApagado seconds. Other scripts poll Luces to switch lights and the TV.
 */
using UnityEngine;
using System.Collections;

public class GestionLuz : MonoBehaviour {

	public AudioClip Sonido;
	public int TiempoApagado;
	public int TiempoActua;

	private bool sonado;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("Luces",1);
	}
	
	// Update is called once per frame
	void Update () {


		// sonado stops the blackout from restarting on every frame of that second.
		if (PlayerPrefs.GetInt("Tiempo")==TiempoActua && sonado==false){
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
