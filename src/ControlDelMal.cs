/*
 * Runs the level's phase clock. It adds frame time to T, rounds it to whole seconds in Tiempo, and
 * publishes Tiempo, Fase and Ojo through PlayerPrefs, which the other scripts poll every frame.
 * Timed rules move phase 1 to 2, 2 to 3, 4 to 5 and 5 to 6, closing or reopening the eyes, and
 * return to Menu at phase 10 second 11. Other phase changes come from trigger scripts, which call
 * ReiniciaTiempo.
 */
using UnityEngine;
using System.Collections;

public class ControlDelMal : MonoBehaviour {

	public float T;
	public int Tiempo;

	public int QueFase;

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("Tiempo",0);
		PlayerPrefs.SetInt("Fase",QueFase);
		PlayerPrefs.SetInt("Ojo",1);
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("Menu");
		}

		T=T+Time.deltaTime;
		// Rounding makes Tiempo reach 30 once T passes 29.5, so a value such as T=29.6 already
		// matches the phase 1 limit.
		Tiempo=Mathf.RoundToInt(T);

		PlayerPrefs.SetInt("Tiempo",Tiempo);

		print("FASE: "+PlayerPrefs.GetInt("Fase")+"   " + "TIEMPO: "+ PlayerPrefs.GetInt("Tiempo"));

			if (PlayerPrefs.GetInt("Fase")==1 && Tiempo==30){
					PlayerPrefs.SetInt("Ojo",0);
					Tiempo=0;
					T=0;
					PlayerPrefs.SetInt("Fase",2);
			}
					
		if (PlayerPrefs.GetInt("Fase")==2 && Tiempo==19){
			
			Tiempo=0;
			T=0;
			PlayerPrefs.SetInt("Fase",3);
			// The eyes reopen 1.2 s later through AbreOjosRetardo, not on this frame.
			StartCoroutine(AbreOjosRetardo());
		}

		if (PlayerPrefs.GetInt("Fase")==4 && PlayerPrefs.GetInt("Tiempo")==25){
			PlayerPrefs.SetInt("Ojo",0);
			Tiempo=0;
			T=0;
			PlayerPrefs.SetInt("Fase",5);
		}
		
		if (PlayerPrefs.GetInt("Fase")==5 && Tiempo==14){		
			Tiempo=0;
			T=0;
			PlayerPrefs.SetInt("Tiempo",Tiempo);
			PlayerPrefs.SetInt("Fase",6);
			StartCoroutine(AbreOjosRetardo());
		}
			if (PlayerPrefs.GetInt("Fase")==10 && PlayerPrefs.GetInt("Tiempo")==11){			
				Application.LoadLevel("Menu");
			}
	}//update


	public IEnumerator AbreOjosRetardo(){
		yield return new WaitForSeconds(1.2f);
		PlayerPrefs.SetInt("Ojo",1);
		
	}

	/// <summary>
	/// This resets only the local counters, and the stored Tiempo follows on the next Update.
	/// </summary>
	public void ReiniciaTiempo(){
		Tiempo=0;
		T=0;
	}
}
