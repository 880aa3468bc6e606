/*
 * Opens a door once the shared "Fase" and "Tiempo" values reach 5 and 13, and slams it shut the
 * first time Cierra is called.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Puerta : MonoBehaviour
{
	public Animator anim;
	public AudioClip PuertaSound;
	public AudioClip Portazo;
	public AudioClip Musica;
	bool PuertaSounds = false;
	bool Portazos = false;
	
    public void Start()
    {
    	anim = GetComponent(typeof(Animator)) as Animator;
    }
    public void Update(){
    	// The animator value is set on every frame this holds, and PuertaSounds keeps the creak to
    	// a single play.
    	if (PlayerPrefs.GetInt("Fase") == 5 && PlayerPrefs.GetInt("Tiempo") == 13){
    		anim.SetInteger("Puerta", 1);
    		if (!PuertaSounds){
    			PuertaSounds = true;
    			GetComponent<AudioSource>().PlayOneShot(PuertaSound, 1);
    		}
    	}
    }
    public void Cierra(){
    	// Portazos makes later calls do nothing, so the slam and the music start only once.
    	if (!Portazos){
    		Portazos = true;
    		anim.SetInteger("Puerta", 2);
    		GetComponent<AudioSource>().PlayOneShot(Portazo, 1);
    		GetComponent<AudioSource>().PlayOneShot(Musica, 1);
    	}
    	
    }
}
