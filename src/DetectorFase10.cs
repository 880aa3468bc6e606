using UnityEngine;

public class DetectorFase10 : MonoBehaviour {

	public GameObject ControlMal;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Set by Puedo from a camera animation event; until then, looking here cannot move phase 9 on.
	/// </summary>
	public bool Puedos;
	
	void OnTriggerStay(Collider Coll) {
		
		// Resets the clock first so phase 10 starts counting from zero.
		if (Coll.gameObject.tag=="DondeMiro" && PlayerPrefs.GetInt("Fase")==9 && Puedos==true){
			ControlMal.GetComponent<ControlDelMal>().ReiniciaTiempo();
			PlayerPrefs.SetInt("Fase",10);
		}
		

		
		
	}


	public void Puedo(){
			Puedos=true;

		}
}
