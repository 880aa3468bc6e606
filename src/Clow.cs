/*
 * Steps the Animator's Clow integer through 1, 2, 3 and 4 at phase 8 seconds 30, 32, 35 and 60,
 * then sets 5 during phase 10. All of these values are read from the shared PlayerPrefs.
 */
using UnityEngine;

public class Clow : MonoBehaviour {

	public Animator anim;

	// Use this for initialization
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==30){
			anim.SetInteger("Clow",1);
		}
		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==32){
			anim.SetInteger("Clow",2);
		}

		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==35){
			anim.SetInteger("Clow",3);
		}

		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==60){
			anim.SetInteger("Clow",4);
		}

		// This has no time condition, so it is set again on every frame of phase 10.
		if (PlayerPrefs.GetInt("Fase")==10){
			anim.SetInteger("Clow",5);
		}
		
	}
}
