/*
 * Sets the Animator's Caida integer to 1 during phase 3 and to 2 during phase 4. Caidita1 and
 * Caidita2 each play one fall clip when they are called.
 */
using UnityEngine;


public class Cuadroabron : MonoBehaviour {


	
	
	public AudioClip Caida1;
	public AudioClip Caida2;
	public Animator anim;
	// Use this for initialization
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("Fase")==3){
			anim.SetInteger("Caida",1);
		}	
		// Phase 4 is checked after phase 3, so each phase sets only its own value.
		if (PlayerPrefs.GetInt("Fase")==4){
			anim.SetInteger("Caida",2);
		}	
		
	}	
	
	public void Caidita1(){
		GetComponent<AudioSource>().PlayOneShot(Caida1);
	}
	
	public void Caidita2(){		
		GetComponent<AudioSource>().PlayOneShot(Caida2);
	}
	
}
