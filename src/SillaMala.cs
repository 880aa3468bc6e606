/*
 * Makes a chair shake once the saved "SillaMala" value is 1, then fly when a collider tagged
 * "DondeMiro" enters its trigger.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SillaMala : MonoBehaviour
{
	public AudioClip wood1;
	public AudioClip wood2;
	public bool Nerviosa;
	public Animator anim;
	
    public void Start(){
    	anim = GetComponent(typeof(Animator)) as Animator;
    }
    public void Update(){
    	if(PlayerPrefs.GetInt("SillaMala")==1){
    		anim.SetBool("Nervios",true);
    		// Nerviosa is never cleared, so the chair stays armed even if the saved value changes.
    		Nerviosa = true;
    	}
    }
    public void OnTriggerEnter(Collider Coll){
    	if (Coll.gameObject.tag == "DondeMiro" && Nerviosa == true){
    		anim.SetBool("Vuela",true);
    	}
    }
    
    public void wood1Sound(){
    	// The random pitch, between 0.9 and 1.2, stays on the AudioSource and also applies to
    	// later wood2 plays.
    	GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.9f,1.2f);
    	GetComponent<AudioSource>().PlayOneShot(wood1,1);
    }
    public void wood2Sound(){
    	GetComponent<AudioSource>().spatialBlend = 0;
    	GetComponent<AudioSource>().PlayOneShot(wood2,1);
    }
}
