/*
 * Plays Voz1 once, on the first frame the shared Tiempo equals TiempoActua, and the sonado flag
 * blocks any repeat.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SuenaVoz : MonoBehaviour
{
	bool sonado = false;
	public AudioClip Voz1;
	public int TiempoActua = 0;
	
	
    public void Start()
    {
    	
    }
    public void Update(){

    	if (PlayerPrefs.GetInt("Tiempo") == TiempoActua && !sonado){
    		sonado = true;
    		GetComponent<AudioSource>().PlayOneShot(Voz1,1);
    	}
    	
    }
}
