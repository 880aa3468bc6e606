using UnityEngine;

/// <summary>
/// Turns the lamp off once with a sound at second 37 of phase 8.
/// </summary>
public class Lampara : MonoBehaviour {

	public Animator anim;
	private bool Sonado;
	public AudioClip Sonido;

	// Use this for initialization
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {


		if (PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")==37 &&Sonado==false){
			Sonado=true;
			anim.SetBool("Apaga",true);
			GetComponent<AudioSource>().PlayOneShot(Sonido);
		}
	
	}
}
