/*
 * Drives this object's Animator from the shared PlayerPrefs clock: MueveClow at phase 8 second 35,
 * SaltaClow at phase 10 second 1, and MueveClowG whenever ClowMesa is called.
 */
using UnityEngine;

public class CLOWW : MonoBehaviour {

	public Animator anim;
	// Use this for initialization
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
	}
	
	void Update () {


		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==35){
			anim.SetBool("MueveClow",true);
		}
		if (PlayerPrefs.GetInt("Fase")==10 && PlayerPrefs.GetInt("Tiempo")==1){
			anim.SetBool("SaltaClow",true);
		}
	}

	public void ClowMesa(){
		anim.SetBool("MueveClowG",true);
	}
}
