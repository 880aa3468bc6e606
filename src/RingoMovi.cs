/*
 * Drives a character's walk and crawl animations from the shared Tiempo and Fase values, and
 * exposes methods that advance Fase or play its sounds. Start resets Fase to 0, so each load of
 * the scene begins from phase 0.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RingoMovi : MonoBehaviour
{
	public int TiempoActua = 0;
	public AudioClip Andamiedo;
	public AudioClip Gatea;
	public AudioClip GritoFinal;
	public Animator anim;
	
    public void Start(){
    	PlayerPrefs.SetInt("Fase",0);
    	anim = GetComponent(typeof(Animator)) as Animator;
    }
    public void Update(){
    	if(PlayerPrefs.GetInt("Tiempo")==TiempoActua)
    		anim.SetBool("Anda",true);
    	
    	if (PlayerPrefs.GetInt("Fase")==3)
    		anim.SetBool("Gatea",true);
    }
    
    public void Fase2(){
    	PlayerPrefs.SetInt("Fase",2);
    }
    public void AndaMiedos(){
    	GetComponent<AudioSource>().PlayOneShot(Andamiedo,1);
    	
    }
    public void GateaMiedos(){
    	GetComponent<AudioSource>().PlayOneShot(Gatea,1);
    }
    
    public void GritoLuces(){
    	PlayerPrefs.SetInt("Fase",5);
    }
    /// <summary>
    /// A spatialBlend of 0 plays the scream at full level whatever the distance, and three seconds
    /// later the menu loads. It runs only when started with StartCoroutine.
    /// </summary>
    public IEnumerator GritoFinalsSound(){
    	GetComponent<AudioSource>().spatialBlend = 0;
    	GetComponent<AudioSource>().PlayOneShot(GritoFinal,1);
    	yield return new WaitForSeconds(3);
    	Application.LoadLevel("Menu");
    
    }
}
