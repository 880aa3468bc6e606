/*
 * Plays Voz1 once and sets the animator's "mueve" flag when Tiempo reaches TiempoActua.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SuenaVoz2 : MonoBehaviour
{
	bool sonado = false;
	public AudioClip Voz1;
	public int TiempoActua;
	public Animator anim;
	
    public void Start(){
    	anim = GetComponent(typeof(Animator)) as Animator;
    	
    }
    public void Update(){
    	if (PlayerPrefs.GetInt("Tiempo") == TiempoActua && !sonado){
    		anim.SetBool("mueve",true);
    		sonado = true;
    		GetComponent<AudioSource>().PlayOneShot(Voz1,1);
    	}
    	
    }
    public void suena(){
    	// The 0.02 volume scale makes this replay far quieter than the timed one.
    	GetComponent<AudioSource>().PlayOneShot(Voz1,0.02f);
    }
}
