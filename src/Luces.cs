/*
 * Follows the shared Luces flag on this Light: 0 turns it off and 1 turns it on, each after a
 * random delay of 0.01 to 0.9 seconds so the switch is staggered.
 */
using UnityEngine;
using System.Collections;

public class Luces : MonoBehaviour {

	public float rnd;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A new delayed coroutine starts on every frame the flag holds, not only when it changes.
		if (PlayerPrefs.GetInt("Luces")==0){
			StartCoroutine(ApagaLuces());
		}


		if (PlayerPrefs.GetInt("Luces")==1){
			StartCoroutine(EnciendeLuces());
		}
	}


	public IEnumerator ApagaLuces(){

		rnd=Random.Range(0.01f,0.9f);
		yield return new WaitForSeconds(rnd);
		GetComponent<Light>().enabled=false;
	}

	public IEnumerator EnciendeLuces(){
		
		rnd=Random.Range(0.01f,0.9f);
		yield return new WaitForSeconds(rnd);
		GetComponent<Light>().enabled=true;
	}
}
