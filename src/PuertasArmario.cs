/*
 * Opens the wardrobe doors with a sound once Fase is 8 and Tiempo is 20.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PuertasArmario : MonoBehaviour
{
	
	public Animator anim;
	bool Sonando = false;
	public AudioClip Puerta;
	
    public void Start()
    {
    	anim = GetComponent(typeof(Animator)) as Animator;
    }
    public void Update(){
    	// Sonando latches on the first match, so the second that Tiempo stays at 20 plays one
    	// sound.
    	if (PlayerPrefs.GetInt("Fase") == 8 && PlayerPrefs.GetInt("Tiempo") == 20 && !Sonando){
    		Sonando = true;
    		GetComponent<AudioSource>().PlayOneShot(Puerta,1);
    		anim.SetBool("AbrirPuertas",true);
    	}
    }
}
