/*
 * Mirrors the first case file for case 2: the first tap selects it and deselects the other file,
 * and a second tap stores Caso as 2 and loads the Ready scene.
 */
using UnityEngine;

public class Caso2File : MonoBehaviour {

		public Archivador Archivo;
		public Caso1File OtroCaso;

		public bool CasoSeleccionado;
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
		}
		
		
		void OnMouseDown(){
			// The selected check must come before the select step, or a single tap would both
			// select and load.
			if (CasoSeleccionado==true){
				PlayerPrefs.SetInt("Caso",2);
				Application.LoadLevel("Ready");
			}
			
			if (CasoSeleccionado==false){
				CasoSeleccionado=true;
				OtroCaso.GetComponent<Caso1File>().Desactiva();
				Archivo.GetComponent<Archivador>().Caso2();
			}
			
		}
		
		public void Desactiva(){
			CasoSeleccionado=false;
		}
}
