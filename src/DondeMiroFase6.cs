/*
 * While the DondeMiro-tagged collider stays in this trigger during phase 6 after second 9, it
 * resets the phase clock, closes the doors and jumps straight to phase 8.
 */
using UnityEngine;

public class DondeMiroFase6 : MonoBehaviour {


	public GameObject ControlMal;
	public GameObject Puertas;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		
	}
	
	void OnTriggerStay(Collider Coll) {
		
		
		if (Coll.gameObject.tag=="DondeMiro" && PlayerPrefs.GetInt("Fase")==6 && PlayerPrefs.GetInt("Tiempo")>9){
			print("Esto SiiiiiiiiiiiiiiIIIIIIII");
			ControlMal.GetComponent<ControlDelMal>().ReiniciaTiempo();
			Puertas.GetComponent<Puerta>().Cierra();
			PlayerPrefs.SetInt("Fase",8);
		}
		
		
	}
}
