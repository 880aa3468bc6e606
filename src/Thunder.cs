/*
 * Plays a random thunder clip and briefly sets the animator's "Rayo" flag at random intervals.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Thunder : MonoBehaviour
{
    public AudioClip Rayo1;
    public AudioClip Rayo2;
    public AudioClip Rayo3;
	public int Aleatorio;
	public int TiempoToRayo;
	public float MiTiempo;
	public Animator anim;
	
    public void Start () {
    	anim = GetComponent(typeof(Animator)) as Animator;
    	// The int Range excludes its upper bound, so the first strike comes after 10 to 29
    	// seconds, and later gaps run from 3 to 49.
    	TiempoToRayo = UnityEngine.Random.Range(10,30);
	}
    public void Update () {
		MiTiempo = MiTiempo+Time.deltaTime;
		
		if (MiTiempo > TiempoToRayo)
			RayoSale();
	}
	
	public void RayoSale() {	
		// Gives 1, 2 or 3, one value for each clip.
		Aleatorio = UnityEngine.Random.Range(1,4);
		
		if (Aleatorio == 1)
			GetComponent<AudioSource>().PlayOneShot(Rayo1,1);
		if (Aleatorio == 2)
			GetComponent<AudioSource>().PlayOneShot(Rayo2,1);
		if (Aleatorio == 3)
			GetComponent<AudioSource>().PlayOneShot(Rayo3,1);
			
		TiempoToRayo = UnityEngine.Random.Range(3,50);
		MiTiempo = 0;
		
		anim.SetBool("Rayo",true);
		// The coroutine clears Rayo 0.1 seconds later, which keeps the flash short.
		StartCoroutine(DesactivaRayo());
	}
	
	public IEnumerator DesactivaRayo() {
		yield return new WaitForSeconds(0.1f);
		anim.SetBool("Rayo",false);
	}
}
