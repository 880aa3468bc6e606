/*
 * Counts seconds since the scene started and publishes them as the rounded "Tiempo" value that the
 * other scripts poll.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Temporizador : MonoBehaviour
{
	public float T;
	public int Tiempo;
	public void Start () {
	PlayerPrefs.SetInt("Tiempo",0);
	
	}
    public void Update(){
    	if (Input.GetKeyDown (KeyCode.Escape))
    		Application.LoadLevel("Menu");
    		T = T+Time.deltaTime;
    		// Rounding to the nearest whole number turns 12.6 s into 13, so each value lasts about
    		// one second.
    		Tiempo = (int)Mathf.Round(T);
    		PlayerPrefs.SetInt("Tiempo",Tiempo);
    		
    		GetComponent<TextMesh>().text = Tiempo +"";
    }
}
