/*
 * While the left mouse button is held, shows a loading state and loads the scene chosen by the
 * saved "Caso" value.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Ready : MonoBehaviour
{
	public Animator anim;
    public void Start()
    {
    	anim = GetComponent(typeof(Animator)) as Animator;
    }
    public void Update(){
    	// Only Caso 1 or 2 leads anywhere, and any other value leaves the button idle.
    	if (Input.GetMouseButton(0) && PlayerPrefs.GetInt("Caso") == 1){
    		anim.SetBool("Loading",true);
    		GetComponent<TextMesh>().text = "Loading...";
    		Application.LoadLevel("Motor1");
    	}
    	if (Input.GetMouseButton(0) && PlayerPrefs.GetInt("Caso") == 2){
    		anim.SetBool("Loading",true);
    		GetComponent<TextMesh>().text = "Loading...";
    		Application.LoadLevel("Motor2");
    	}
    }
}
