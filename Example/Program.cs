using System;
using UnityEngine;

/// <summary>
/// Plays Unity's part from the Logo into case 1's story: builds each scene's objects with the real
/// scripts, plays frames of 0.1 s and acts as the player.
/// </summary>
public class Program {

	static string Nivel = "";
	static Animator LogoAnim;
	static GameObject Archivo;
	static GameObject Caso1;
	static TextMesh Reloj;

	public static void Main(){
		Application.LoadLevel("Logo");
		Juega(1);
		Toca();
		while (!LogoAnim.GetBool("Quita")) Juega(1);
		LogoAnim.gameObject.SendMessage("CambiaAMenu");
		Juega(1);
		Toca();
		Juega(1);
		// One frame for the cabinet's Start before the tap.
		Juega(1);
		Archivo.SendMessage("OnMouseDown");
		Juega(1);
		Caso1.SendMessage("OnMouseDown");
		Juega(1);
		Caso1.SendMessage("OnMouseDown");
		Juega(1);
		Toca();
		Juega(1);
		Juega(350);
		Console.WriteLine("Clock: " + Reloj.text + "   Ojo: " + PlayerPrefs.GetInt("Ojo"));
		Host.KeyPressed = KeyCode.Escape;
		Juega(1);
	}

	static void Toca(){
		Host.MousePressed = true;
		Host.MouseHeld = true;
	}

	/// <summary>
	/// Plays the frames, building the scene that Application.loadedLevelName names when it changes.
	/// </summary>
	static void Juega(int frames){
		for (int i = 0; i < frames; i++){
			Host.Frame(0.1f);
			if (Application.loadedLevelName != Nivel){
				Nivel = Application.loadedLevelName;
				Console.WriteLine("Level: " + Nivel);
				Carga(Nivel);
			}
		}
	}

	static void Carga(string nivel){
		switch (nivel){
		case "Logo":
			var logo = new GameObject("Logo");
			logo.AddComponent<Logo>();
			LogoAnim = logo.AddComponent<Animator>();
			break;
		case "Menu":
			new GameObject("Menu").AddComponent<DetectaTouch1>();
			break;
		case "CaseSalect":
			Archivo = new GameObject("Archivador");
			var archivador = Archivo.AddComponent<Archivador>();
			Archivo.AddComponent<Animator>();
			Archivo.AddComponent<AudioSource>();
			archivador.TouchIcon = new GameObject("TouchIcon").AddComponent<IconoToca>();
			Caso1 = new GameObject("Caso1");
			var caso1 = Caso1.AddComponent<Caso1File>();
			var caso2 = new GameObject("Caso2").AddComponent<Caso2File>();
			caso1.Archivo = archivador;
			caso2.Archivo = archivador;
			caso1.OtroCaso = caso2;
			caso2.OtroCaso = caso1;
			break;
		case "Ready":
			var ready = new GameObject("Ready");
			ready.AddComponent<Ready>();
			ready.AddComponent<Animator>();
			ready.AddComponent<TextMesh>();
			break;
		case "Motor1":
			new GameObject("ControlDelMal").AddComponent<ControlDelMal>().QueFase = 1;
			var despertador = new GameObject("Despertador");
			despertador.AddComponent<Despertador>();
			Reloj = despertador.AddComponent<TextMesh>();
			var parpados = new GameObject("Parpados");
			parpados.AddComponent<MyCambas2>();
			parpados.AddComponent<Animator>();
			break;
		}
	}
}
