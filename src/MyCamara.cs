/*
 * Drives the camera Animator's Cam integer: Baja sets 1 and moves the clown to the table, and
 * phase 9 second 5 sets 2. Other scripts call the public methods, for example DetectorFase8Bis
 * calls Baja.
 */
using UnityEngine;

public class MyCamara : MonoBehaviour {

	private Animator anim;
	public AudioClip CamaSound;
	
	public GameObject Clow;
	public GameObject Detect10;
	public GameObject CardBoards;


	// Use this for initialization
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {
	

		if (PlayerPrefs.GetInt("Fase")==9 && PlayerPrefs.GetInt("Tiempo")==5){
			
			anim.SetInteger("Cam",2);
		}

	
	}


	public void Baja(){
		anim.SetInteger("Cam",1);
		Clow.GetComponent<CLOWW>().ClowMesa();
	}

	/// <summary>
	/// Allows DetectorFase10 to move the game from phase 9 to phase 10.
	/// </summary>
	public void AAAAAAActivaPuedo(){
		Detect10.GetComponent<DetectorFase10>().Puedo();
	}

	public void SonidoCama(){
		GetComponent<AudioSource>().PlayOneShot(CamaSound);
	}
}
