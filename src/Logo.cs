/*
 * Sets Quita on the Animator after 10 seconds, or sooner on a click. CambiaAMenu loads the Menu
 * scene.
 */
using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour {

	public Animator anim;
	IEnumerator Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
		yield return new WaitForSeconds(10); 
		anim.SetBool("Quita",true);
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0)){		
				anim.SetBool("Quita",true);		
		}
	}

	public void CambiaAMenu(){
		Application.LoadLevel("Menu");
	}
}
