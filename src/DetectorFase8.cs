using UnityEngine;

public class DetectorFase8 : MonoBehaviour {

	public GameObject ControlMal;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	/// <summary>
	/// Looking at this spot after second 63 of phase 8 moves to phase 9 and restarts the clock.
	/// </summary>
	void OnTriggerStay(Collider Coll) {
		

	// Stay fires every frame, but the phase check stops this once the phase is 9.
	if (Coll.gameObject.tag=="DondeMiro" && PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")>63){
			ControlMal.GetComponent<ControlDelMal>().ReiniciaTiempo();
			PlayerPrefs.SetInt("Fase",9);
		}
		
		
	}
}
