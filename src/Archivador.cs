using UnityEngine;

public class Archivador : MonoBehaviour {
	
	/// <summary>
	/// Opens on the first tap and shows whichever case is selected; the two case flags are always
	/// set as a pair, so only one is true.
	/// </summary>
	public Animator anim;
	public AudioClip Sonido1S;
	public AudioClip Sonido2S;

	public IconoToca TouchIcon;
	// Use this for initialization
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	void OnMouseDown(){
		// The touch icon set in TouchIcon is destroyed on the first tap, so it must exist then.
		anim.SetBool("Abierto",true);
		TouchIcon.Des();
	}

	public void Caso1(){
		anim.SetBool("Caso1",true);
		anim.SetBool("Caso2",false);
		
	}

	public void Caso2(){
		anim.SetBool("Caso2",true);
		anim.SetBool("Caso1",false);
		
	}


	public void Sonido1(){
		GetComponent<AudioSource>().PlayOneShot(Sonido1S);
	}
	
	public void Sonido2(){
		// Pitch stays on the source, so the random 0.7 to 1.2 value also changes later Sonido1
		// shots.
		GetComponent<AudioSource>().pitch=Random.Range(0.7f,1.2f);
		GetComponent<AudioSource>().PlayOneShot(Sonido2S);
	}

}
