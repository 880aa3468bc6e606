using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job in ../shared/JOBS.md, through the scripts joined as a scene would join them.
/// </summary>
public class JobTests {

	public JobTests(){
		Host.Reset();
	}

	static GameObject Objeto(string nombre, params Type[] componentes){
		var objeto = new GameObject(nombre);
		foreach (var tipo in componentes) objeto.AddComponent(tipo);
		return objeto;
	}

	static void Juega(float segundos){
		for (int i = 0; i < Mathf.RoundToInt(segundos * 10); i++) Host.Frame(0.1f);
	}

	[Fact]
	public void Menu_HeldMouseLoadsCaseSalect_EscapeQuits(){
		Objeto("Menu", typeof(DetectaTouch1));
		Juega(1);
		Assert.Equal("", Application.loadedLevelName);
		Host.KeyPressed = KeyCode.Escape;
		Juega(0.1f);
		Assert.True(Host.QuitCalled);
		Host.MouseHeld = true;
		Juega(0.1f);
		Assert.Equal("CaseSalect", Application.loadedLevelName);
	}

	[Fact]
	public void Cabinet_TapOpensItAndRemovesItsIcon_AndEventsPlayItsClips(){
		var archivo = Objeto("Archivador", typeof(Archivador), typeof(Animator), typeof(AudioSource));
		var archivador = archivo.GetComponent<Archivador>();
		archivador.TouchIcon = Objeto("TouchIcon", typeof(IconoToca)).GetComponent<IconoToca>();
		archivador.Sonido1S = new AudioClip();
		archivador.Sonido2S = new AudioClip();
		var caso1 = Objeto("Caso1", typeof(Caso1File)).GetComponent<Caso1File>();
		caso1.Archivo = archivador;
		caso1.OtroCaso = Objeto("Caso2", typeof(Caso2File)).GetComponent<Caso2File>();
		Juega(0.1f);
		archivo.SendMessage("OnMouseDown");
		Assert.True(archivo.GetComponent<Animator>().GetBool("Abierto"));
		Assert.NotNull(GameObject.Find("TouchIcon"));
		Juega(0.1f);
		Assert.Null(GameObject.Find("TouchIcon"));
		Assert.NotNull(GameObject.Find("Archivador"));
		caso1.gameObject.SendMessage("OnMouseDown");
		Assert.True(archivo.GetComponent<Animator>().GetBool("Caso1"));

		var fuente = archivo.GetComponent<AudioSource>();
		archivo.SendMessage("Sonido1");
		archivo.SendMessage("Sonido2");
		Assert.Equal(new[] { archivador.Sonido1S, archivador.Sonido2S }, fuente.played.Select(p => p.clip));
		Assert.InRange(fuente.pitch, 0.7f, 1.2f);
	}
}
