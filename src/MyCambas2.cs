/*
 * Opens or closes the eyes animation to follow the shared Ojo flag, and starts a short yawn at
 * phase 1 second 16 and at phase 4 second 20.
 */
using UnityEngine;
using System.Collections;

public class MyCambas2 : MonoBehaviour {

	public Animator anim;
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt("Ojo")==0){
			anim.SetBool("Abre",false);
		}
		if (PlayerPrefs.GetInt("Ojo")==1){
			anim.SetBool("Abre",true);
		}
		
		if (PlayerPrefs.GetInt("Fase")==1 && PlayerPrefs.GetInt("Tiempo")==16){
			anim.SetBool("Bostezo",true);
			// DesactivaBostezo clears Bostezo 0.5 s later, so the flag works as a short pulse
			// rather than staying set.
			StartCoroutine(DesactivaBostezo());
		}
		
		if (PlayerPrefs.GetInt("Fase")==4 && PlayerPrefs.GetInt("Tiempo")==20){
			anim.SetBool("Bostezo",true);
			StartCoroutine(DesactivaBostezo());
		}

	}

	public IEnumerator DesactivaBostezo(){
		
	yield return new WaitForSeconds(0.5f);
	anim.SetBool("Bostezo",false);
		
	}

}
