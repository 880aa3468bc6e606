/*
 * Shows this sprite once the shared Tiempo reaches TiempoActua, then plays random glass sounds
 * until the DondeMiro collider enters its trigger. That entry starts the Mueve animation, stops
 * the sounds and sets SillaMala to 1.
 */
using UnityEngine;
using System.Collections;

public class OjosRojos : MonoBehaviour {

	public int TiempoActua;
	public Animator anim;
	public AudioClip susto;
	public AudioClip Glass1;
	public AudioClip Glass2;


	public bool GlassSuena;

	public bool PuedoGlass;

	public OjosRojos(){

			PuedoGlass=true;
		}
		

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("SillaMala",0);
		anim=GetComponent(typeof(Animator)) as Animator;

	}
	
	// Update is called once per frame
	void Update () {


		// PuedoGlass lets only one RuidoGlass run at a time. It is cleared here and set again when
		// that coroutine finishes, so this loop body runs at most once per frame.
		while (GlassSuena==true && PuedoGlass==true){
			StartCoroutine(RuidoGlass());
			PuedoGlass=false;
		}

		if (PlayerPrefs.GetInt("Tiempo")==TiempoActua){		
			GetComponent<SpriteRenderer>().enabled=true;
			GlassSuena=true;
				}
		
	}

	void OnTriggerEnter(Collider Coll) {
		
		// Requiring a time after TiempoActua means a look before the sprite appears does nothing.
		if (Coll.gameObject.tag=="DondeMiro" && PlayerPrefs.GetInt("Tiempo")>TiempoActua){
		
			anim.SetBool("Mueve",true);
			GlassSuena=false;
			PlayerPrefs.SetInt("SillaMala",1);
			
		}
		
	}

	public void sonido(){
		GetComponent<AudioSource>().PlayOneShot(susto);
	}



	public IEnumerator RuidoGlass(){


			yield return new WaitForSeconds(Random.Range(1.0f,3.0f));
		
			// This is checked again after the 1 to 3 s wait, so a look during the delay silences
			// the pending sound.
			if (GlassSuena==true){

			// The integer Random.Range excludes its maximum, so this picks 1 or 2 with even odds.
			if (Random.Range(1,3)==1){
					GetComponent<AudioSource>().PlayOneShot(Glass1);
			}else{
				GetComponent<AudioSource>().PlayOneShot(Glass2);
				}
			
			}
			PuedoGlass=true;
	}
}
