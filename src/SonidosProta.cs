/*
 * Plays the protagonist's sound cues when the shared Fase and Tiempo values match a fixed pair for
 * each cue. Each cue has its own flag that latches after the first play and is never reset, so a
 * cue cannot repeat even if Fase comes back to its value.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SonidosProta : MonoBehaviour
{
	public AudioClip Ronquidos;
    public AudioClip Bostezos;
	public AudioClip Linterna;
	public AudioClip Scary1;
	public AudioClip Scary2;
	public AudioClip Scary3;
	public AudioClip SustoFinal;
	
	bool RonquidosBolean = false;
	bool BostezosBolean = false;
	bool LinterBolean = false;
	bool ScaryBolean = false;
	bool Scary2Bolean = false;
	bool Scary3Bolean = false;
	bool SustoFinalBolean = false;
	
	public void Start () {

	}
	
	/// <summary>
	/// Tiempo keeps one whole value for about a second, so without the flags each cue would restart
	/// on every frame of that second.
	/// </summary>
	public void Update () {
		
		if (PlayerPrefs.GetInt("Fase") == 1 && PlayerPrefs.GetInt("Tiempo") == 16 && !BostezosBolean){
			BostezosBolean = true;
			GetComponent<AudioSource>().PlayOneShot(Bostezos,1);
		}
		
		if (PlayerPrefs.GetInt("Fase") == 2 && PlayerPrefs.GetInt("Tiempo") == 3 && !RonquidosBolean){
			RonquidosBolean = true;
			GetComponent<AudioSource>().PlayOneShot(Ronquidos,1);
		}
		
		// Within Fase 8 the cues follow Tiempo, not their order here: Scary1 at 30, Scary2 at 32,
		// Scary3 at 35, then Linterna at 37.
		if (PlayerPrefs.GetInt("Fase") == 8 && PlayerPrefs.GetInt("Tiempo") == 37 && !LinterBolean){
			LinterBolean = true;
			GetComponent<AudioSource>().PlayOneShot(Linterna,1);
		}
		
		if (PlayerPrefs.GetInt("Fase") == 8 && PlayerPrefs.GetInt("Tiempo") == 30 && !ScaryBolean){
			ScaryBolean = true;
			GetComponent<AudioSource>().PlayOneShot(Scary1,1);
		}
		
		if (PlayerPrefs.GetInt("Fase") == 8 && PlayerPrefs.GetInt("Tiempo") == 32 && !Scary2Bolean){
			Scary2Bolean = true;
			GetComponent<AudioSource>().PlayOneShot(Scary2,1);
		}
		
		if (PlayerPrefs.GetInt("Fase") == 8 && PlayerPrefs.GetInt("Tiempo") == 35 && !Scary3Bolean){
			Scary3Bolean = true;
			GetComponent<AudioSource>().PlayOneShot(Scary3,1);
		}
		
		if (PlayerPrefs.GetInt("Fase") == 10 && !SustoFinalBolean && PlayerPrefs.GetInt("Tiempo") == 1){
			SustoFinalBolean = true;
			GetComponent<AudioSource>().PlayOneShot(SustoFinal,1);
		}
		
	}
}
