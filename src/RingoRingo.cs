/*
 * Sets the animator's integer Fase to 1 when Tiempo reaches TiempoActua and to 2 once the shared
 * Fase is 2, and on a frame where both hold, 2 wins because it is set last.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RingoRingo : MonoBehaviour
{
	public int TiempoActua = 0;
	public AudioClip Paso;
	public Animator anim;
    public void Start(){
    	anim = GetComponent(typeof(Animator)) as Animator;
    }
    public void Update(){
    	if(PlayerPrefs.GetInt("Tiempo")==TiempoActua)
    		anim.SetInteger("Fase",1);
    		
    	if(PlayerPrefs.GetInt("Fase")==2)
    		anim.SetInteger("Fase",2);
    }
    public void SuenaPaso(){
    	GetComponent<AudioSource>().PlayOneShot(Paso,1);
    }
}
