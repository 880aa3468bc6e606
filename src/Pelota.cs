/*
 * Keeps the ball without gravity until second TiempoActua. Then it drops the ball and plays
 * sonido2 once, in 2D at volume 0.1. Each hit on a Casa-tagged object plays sonido in 3D with a
 * random pitch from 0.7 to 1.5.
 */
using UnityEngine;

public class Pelota : MonoBehaviour {

	public AudioClip sonido;
	public AudioClip sonido2;
	public int TiempoActua;
	private bool sonado;
	void Start () {

		GetComponent<Rigidbody>().useGravity=false;
	}
	
	// Update is called once per frame
	void Update () {

		

		// Gravity is set on every frame of that second but never turned back off, so the ball
		// keeps falling afterwards.
		if (PlayerPrefs.GetInt("Tiempo")==TiempoActua){
		GetComponent<Rigidbody>().useGravity=true;
		}


		if (PlayerPrefs.GetInt("Tiempo")==TiempoActua && sonado==false){
			sonado=true;


			// A spatialBlend of 0 plays in 2D; the collision sets it back to 1 for positional
			// sound.
			GetComponent<AudioSource>().spatialBlend=0;
			


			GetComponent<AudioSource>().PlayOneShot(sonido2,0.1f);
		}
	}

	void OnCollisionEnter(Collision Coll) {
		
		if (Coll.gameObject.tag=="Casa"){
			GetComponent<AudioSource>().spatialBlend=1;
			GetComponent<AudioSource>().pitch=Random.Range(0.7f,1.5f);
			GetComponent<AudioSource>().PlayOneShot(sonido);
			print("suenacoño");
		}
		

	}
}
