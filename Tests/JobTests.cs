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
}
