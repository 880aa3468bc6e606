/*
 * Handles one of two case files: a first tap selects this case, deselects the other and plays its
 * animation, and a tap while already selected stores Caso as 1 and loads Ready.
 */
using UnityEngine;

public class Caso1File : MonoBehaviour {

	public Archivador Archivo;
	public Caso2File OtroCaso;

	public bool CasoSeleccionado;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnMouseDown(){
		if (CasoSeleccionado==true){
			PlayerPrefs.SetInt("Caso",1);
			Application.LoadLevel("Ready");
		}

		// This runs after the check above, and that branch leaves the flag true, so a loading tap
		// never re-selects.
		if (CasoSeleccionado==false){
			CasoSeleccionado=true;
			OtroCaso.GetComponent<Caso2File>().Desactiva();
			Archivo.GetComponent<Archivador>().Caso1();
		}
	
	}

	public void Desactiva(){
		CasoSeleccionado=false;
	}


}
