using UnityEngine;

public class DetectorFase8Bis : MonoBehaviour {

	public GameObject Camara;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Lowers the camera after second 60 of phase 8; it fires every frame while looked at, so Baja
	/// repeats.
	/// </summary>
	void OnTriggerStay(Collider Coll) {
		
		
		if (Coll.gameObject.tag=="DondeMiro" && PlayerPrefs.GetInt("Fase")==8 && PlayerPrefs.GetInt("Tiempo")>60){
			Camara.GetComponent<MyCamara>().Baja();
		}
		
		
	}
}
