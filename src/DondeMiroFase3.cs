using UnityEngine;

public class DondeMiroFase3 : MonoBehaviour {

	public GameObject ControlMal;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

	}

	void OnTriggerStay(Collider Coll) {
		

		// Looking here in phase 3 moves to phase 4 and resets the clock.
		if (Coll.gameObject.tag=="DondeMiro" && PlayerPrefs.GetInt("Fase")==3){
			PlayerPrefs.SetInt("Fase",4);
			ControlMal.GetComponent<ControlDelMal>().ReiniciaTiempo();
		}
		

	}

}
