/*
 * Checks the game's scripts job by job by building small scenes of stub GameObjects, setting
 * PlayerPrefs and Host's input flags, and playing 0.1 s frames through Host.Frame. Each test then
 * reads Animator parameters, PlayerPrefs, AudioSource.played, light, sprite and text fields and
 * Application.loadedLevelName to pin the frame in which each change lands. The constructor's
 * Host.Reset gives every test an empty scene, level, input and prefs, and Objeto, Juega and En
 * build, advance and stage the story. A level load takes effect only at the end of a frame and
 * clears the scene, so tests play a frame before checking a load and build new objects after one.
 */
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

	/// <summary>
	/// xUnit makes a new instance for each test, so this Reset runs before every test and undoes
	/// the static scene, level, input and PlayerPrefs that the previous test left.
	/// </summary>
	public JobTests(){
		Host.Reset();
	}

	/// <summary>
	/// The object joins Host.Scene as it is built, so its scripts get Start and Update in the next
	/// frame; components are added in the order given, and GetComponent later returns the first of
	/// a type.
	/// </summary>
	static GameObject Objeto(string nombre, params Type[] componentes){
		var objeto = new GameObject(nombre);
		foreach (var tipo in componentes) objeto.AddComponent(tipo);
		return objeto;
	}

	/// <summary>
	/// Plays the seconds as 0.1 s frames, rounding the frame count so that a float product just off
	/// a whole number gives the intended count: 9.8f gives 98 frames, 2.6f gives 26 and 0.1f gives
	/// one.
	/// </summary>
	static void Juega(float segundos){
		for (int i = 0; i < Mathf.RoundToInt(segundos * 10); i++) Host.Frame(0.1f);
	}

	/// <summary>
	/// Stages the story at a phase and second by writing Fase and Tiempo, then plays one frame
	/// unless more seconds are given.
	/// </summary>
	static void En(int fase, int tiempo, float segundos = 0.1f){
		PlayerPrefs.SetInt("Fase", fase);
		PlayerPrefs.SetInt("Tiempo", tiempo);
		Juega(segundos);
	}

	[Fact]
	public void Logo_TapOrTenSecondsSetQuita_AndItsEventLoadsMenu(){
		// With nothing pressed, the assertions bound the Logo's timeout: 98 frames (9.8 s) leave
		// Quita false and 5 more (10.3 s) set it.
		var anim = Objeto("Logo", typeof(Logo), typeof(Animator)).GetComponent<Animator>();
		Juega(9.8f);
		Assert.False(anim.GetBool("Quita"));
		Juega(0.5f);
		Assert.True(anim.GetBool("Quita"));

		// A second Logo, started in the next frame, sees the press in that same frame; Host.Frame
		// clears the press at the end of it.
		var tocado = Objeto("Logo2", typeof(Logo), typeof(Animator)).GetComponent<Animator>();
		Host.MousePressed = true;
		Juega(0.1f);
		Assert.True(tocado.GetBool("Quita"));
		// SendMessage runs CambiaAMenu at once, as an animation event would, but LoadLevel only
		// queues the level, so loadedLevelName changes at the end of the next frame.
		tocado.gameObject.SendMessage("CambiaAMenu");
		Juega(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_HeldMouseLoadsCaseSalect_EscapeQuits(){
		// Ten frames with no input leave the level unchanged.
		Objeto("Menu", typeof(DetectaTouch1));
		Juega(1);
		Assert.Equal("", Application.loadedLevelName);
		// Each input flag lasts one frame, so Escape here and the held mouse below are seen in
		// separate frames, giving a quit and then CaseSalect.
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
		// One frame runs every Start before the tap, which SendMessage delivers at once.
		Juega(0.1f);
		archivo.SendMessage("OnMouseDown");
		Assert.True(archivo.GetComponent<Animator>().GetBool("Abierto"));
		// The icon still exists right after the tap and is gone one frame later while the cabinet
		// stays; a level load would have cleared both, so the icon leaves through Object.Destroy
		// with a delay of at most 0.1 s.
		Assert.NotNull(GameObject.Find("TouchIcon"));
		Juega(0.1f);
		Assert.Null(GameObject.Find("TouchIcon"));
		Assert.NotNull(GameObject.Find("Archivador"));
		caso1.gameObject.SendMessage("OnMouseDown");
		Assert.True(archivo.GetComponent<Animator>().GetBool("Caso1"));

		var fuente = archivo.GetComponent<AudioSource>();
		archivo.SendMessage("Sonido1");
		archivo.SendMessage("Sonido2");
		// Sonido1 and Sonido2 are sent as animation events would be; their clips must come out in
		// that order, and the pitch must land in 0.7 to 1.2.
		Assert.Equal(new[] { archivador.Sonido1S, archivador.Sonido2S }, fuente.played.Select(p => p.clip));
		Assert.InRange(fuente.pitch, 0.7f, 1.2f);
	}

	[Fact]
	public void CaseFiles_FirstTapSelects_SecondStoresTheCaseAndLoadsReady(){
		var archivo = Objeto("Archivador", typeof(Archivador), typeof(Animator));
		var anim = archivo.GetComponent<Animator>();
		// Both case files share one cabinet animator and each knows the other, so a tap on one can
		// clear the other's selection.
		var caso1 = Objeto("Caso1", typeof(Caso1File)).GetComponent<Caso1File>();
		var caso2 = Objeto("Caso2", typeof(Caso2File)).GetComponent<Caso2File>();
		caso1.Archivo = caso2.Archivo = archivo.GetComponent<Archivador>();
		caso1.OtroCaso = caso2;
		caso2.OtroCaso = caso1;
		Juega(0.1f);
		caso1.gameObject.SendMessage("OnMouseDown");
		Assert.True(anim.GetBool("Caso1"));
		// A tap on the other case moves the selection: Caso2 turns on, Caso1 off, and case 1 is no
		// longer selected.
		caso2.gameObject.SendMessage("OnMouseDown");
		Assert.True(anim.GetBool("Caso2"));
		Assert.False(anim.GetBool("Caso1"));
		Assert.False(caso1.CasoSeleccionado);
		// A second tap on the selected case stores it in Caso; the next tap on case 1 only selects
		// it, keeps Caso at 2 and deselects case 2, and a further tap stores 1.
		caso2.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(2, PlayerPrefs.GetInt("Caso"));
		caso1.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(2, PlayerPrefs.GetInt("Caso"));
		Assert.False(caso2.CasoSeleccionado);
		caso1.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(1, PlayerPrefs.GetInt("Caso"));
		Juega(0.1f);
		Assert.Equal("Ready", Application.loadedLevelName);
	}

	[Fact]
	public void Ready_HeldMouseLoadsTheChosenCase(){
		var ready = Objeto("Ready", typeof(Ready), typeof(Animator), typeof(TextMesh));
		Host.MouseHeld = true;
		Juega(0.1f);
		// With Caso at 0 after Reset, a held mouse neither sets Loading nor loads a level.
		Assert.False(ready.GetComponent<Animator>().GetBool("Loading"));
		Assert.Equal("", Application.loadedLevelName);
		// With case 2 stored, the same hold sets Loading, shows Loading... and loads Motor2 by the
		// end of the frame.
		PlayerPrefs.SetInt("Caso", 2);
		Host.MouseHeld = true;
		Juega(0.1f);
		Assert.True(ready.GetComponent<Animator>().GetBool("Loading"));
		Assert.Equal("Loading...", ready.GetComponent<TextMesh>().text);
		Assert.Equal("Motor2", Application.loadedLevelName);

		// That load cleared the scene, so a fresh Ready object is needed for case 1 to load
		// Motor1.
		Objeto("Ready", typeof(Ready), typeof(Animator), typeof(TextMesh));
		PlayerPrefs.SetInt("Caso", 1);
		Host.MouseHeld = true;
		Juega(0.1f);
		Assert.Equal("Motor1", Application.loadedLevelName);
	}

	[Fact]
	public void StoryClock_CountsSecondsAndMovesTheTimedPhases(){
		var control = Objeto("Control", typeof(ControlDelMal)).GetComponent<ControlDelMal>();
		control.QueFase = 1;
		// 100 frames give Tiempo 10, so the assertions expect a phase-1 controller to count whole
		// seconds while keeping Fase 1 and Ojo 1.
		Juega(10);
		Assert.Equal(10, PlayerPrefs.GetInt("Tiempo"));
		Assert.Equal(1, PlayerPrefs.GetInt("Fase"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ojo"));
		// Each T value below is followed by the frames that pin where a switch lands: from 29.3,
		// one frame leaves Fase 1 and two more give Fase 2 with Ojo 0.
		control.T = 29.3f;
		Juega(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Fase"));
		Juega(0.2f);
		Assert.Equal(2, PlayerPrefs.GetInt("Fase"));
		Assert.Equal(0, PlayerPrefs.GetInt("Ojo"));
		// From 18.6 one frame gives Fase 3; Ojo is still 0 after 1.2 s in all and is 1 after 1.4
		// s.
		control.T = 18.6f;
		Juega(0.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("Fase"));
		Juega(1.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("Ojo"));
		Juega(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("Ojo"));

		// Writing Fase 4 skips the earlier steps: from 24.6 one frame gives Fase 5 with Ojo 0,
		// from 13.6 one frame gives Fase 6, and Ojo is back to 1 within 1.3 s.
		PlayerPrefs.SetInt("Fase", 4);
		control.T = 24.6f;
		Juega(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("Fase"));
		Assert.Equal(0, PlayerPrefs.GetInt("Ojo"));
		control.T = 13.6f;
		Juega(0.1f);
		Assert.Equal(6, PlayerPrefs.GetInt("Fase"));
		Juega(1.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("Ojo"));

		// At Fase 10, from 10.6 one frame loads Menu, which also clears the scene and the first
		// controller with it.
		PlayerPrefs.SetInt("Fase", 10);
		control.T = 10.6f;
		Juega(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);

		// The level name is set by hand because no scene load happens here; a new controller with
		// QueFase left at its default still sends Escape to Menu.
		Application.loadedLevelName = "Motor1";
		Objeto("Control", typeof(ControlDelMal));
		Host.KeyPressed = KeyCode.Escape;
		Juega(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Gaze_MovesTheStoryOnOnlyWhereAndWhenItShould(){
		// Builds the phase detectors wired to one controller, the camera, clown and doors, and a
		// collider tagged DondeMiro that plays the player's gaze; two seconds of frames start
		// everything.
		var control = Objeto("Control", typeof(ControlDelMal));
		control.GetComponent<ControlDelMal>().QueFase = 2;
		var puertas = Objeto("Puertas", typeof(Puerta), typeof(Animator), typeof(AudioSource));
		var clow = Objeto("Clow", typeof(CLOWW), typeof(Animator));
		var detector10 = Objeto("Detector10", typeof(DetectorFase10));
		detector10.GetComponent<DetectorFase10>().ControlMal = control;
		var camara = Objeto("Camara", typeof(MyCamara), typeof(Animator));
		camara.GetComponent<MyCamara>().Clow = clow;
		camara.GetComponent<MyCamara>().Detect10 = detector10;
		var detector2 = Objeto("Detector2", typeof(Deetectamiraring));
		var detector3 = Objeto("Detector3", typeof(DondeMiroFase3));
		detector3.GetComponent<DondeMiroFase3>().ControlMal = control;
		var detector6 = Objeto("Detector6", typeof(DondeMiroFase6));
		detector6.GetComponent<DondeMiroFase6>().ControlMal = control;
		detector6.GetComponent<DondeMiroFase6>().Puertas = puertas;
		var detector8 = Objeto("Detector8", typeof(DetectorFase8));
		detector8.GetComponent<DetectorFase8>().ControlMal = control;
		var detector8Bis = Objeto("Detector8Bis", typeof(DetectorFase8Bis));
		detector8Bis.GetComponent<DetectorFase8Bis>().Camara = camara;
		var mirada = Objeto("Mirada", typeof(Collider));
		mirada.tag = "DondeMiro";
		var gaze = mirada.GetComponent<Collider>();
		Juega(2);

		// An untagged collider leaves Fase at 2; only the DondeMiro collider moves it to 3, and
		// Ojo, set to 0 first, is 1 again after 1.3 s.
		detector2.SendMessage("OnTriggerEnter", Objeto("Otro", typeof(Collider)).GetComponent<Collider>());
		Assert.Equal(2, PlayerPrefs.GetInt("Fase"));
		PlayerPrefs.SetInt("Ojo", 0);
		detector2.SendMessage("OnTriggerEnter", gaze);
		Assert.Equal(3, PlayerPrefs.GetInt("Fase"));
		Juega(1.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("Ojo"));
		// Staying on the phase-3 detector gives Fase 4 and resets Tiempo to 0 within one frame.
		detector3.SendMessage("OnTriggerStay", gaze);
		Juega(0.1f);
		Assert.Equal(4, PlayerPrefs.GetInt("Fase"));
		Assert.Equal(0, PlayerPrefs.GetInt("Tiempo"));

		// In Fase 6 the gaze does nothing after 9 s and moves the story to 8 after 10 s, with the
		// doors at Puerta 2.
		PlayerPrefs.SetInt("Fase", 6);
		Juega(9);
		detector6.SendMessage("OnTriggerStay", gaze);
		Assert.Equal(6, PlayerPrefs.GetInt("Fase"));
		Juega(1);
		detector6.SendMessage("OnTriggerStay", gaze);
		Assert.Equal(8, PlayerPrefs.GetInt("Fase"));
		Assert.Equal(2, puertas.GetComponent<Animator>().GetInteger("Puerta"));

		// After 61 more seconds the gaze on the 8Bis detector sets Cam 1 and MueveClowG; the
		// phase-8 detector is too early at once and gives Fase 9 three seconds later.
		Juega(61);
		detector8Bis.SendMessage("OnTriggerStay", gaze);
		Assert.Equal(1, camara.GetComponent<Animator>().GetInteger("Cam"));
		Assert.True(clow.GetComponent<Animator>().GetBool("MueveClowG"));
		detector8.SendMessage("OnTriggerStay", gaze);
		Assert.Equal(8, PlayerPrefs.GetInt("Fase"));
		Juega(3);
		detector8.SendMessage("OnTriggerStay", gaze);
		Assert.Equal(9, PlayerPrefs.GetInt("Fase"));

		// Cam stays 1 for 4 s and turns 2 within the fifth; the phase-10 detector gives Fase 10
		// only after the camera receives AAAAAAActivaPuedo.
		Juega(4);
		Assert.Equal(1, camara.GetComponent<Animator>().GetInteger("Cam"));
		Juega(1);
		Assert.Equal(2, camara.GetComponent<Animator>().GetInteger("Cam"));
		detector10.SendMessage("OnTriggerStay", gaze);
		Assert.Equal(9, PlayerPrefs.GetInt("Fase"));
		camara.SendMessage("AAAAAAActivaPuedo");
		detector10.SendMessage("OnTriggerStay", gaze);
		Assert.Equal(10, PlayerPrefs.GetInt("Fase"));
	}

	[Fact]
	public void Clown_FollowsPhaseAndSecond(){
		var anim = Objeto("Clow", typeof(Clow), typeof(CLOWW), typeof(Animator)).GetComponent<Animator>();
		// In Fase 8 the clown's state follows Tiempo: 30, 32, 35 and 60 give states 1 to 4, with
		// MueveClow on only from 35; each check plays one frame.
		foreach (var (tiempo, estado) in new[] { (30, 1), (32, 2), (35, 3), (60, 4) }){
			En(8, tiempo);
			Assert.Equal(estado, anim.GetInteger("Clow"));
			Assert.Equal(tiempo >= 35, anim.GetBool("MueveClow"));
		}
		Assert.False(anim.GetBool("SaltaClow"));
		// Fase 10 at second 1 gives state 5 and is the first point where SaltaClow turns on.
		En(10, 1);
		Assert.Equal(5, anim.GetInteger("Clow"));
		Assert.True(anim.GetBool("SaltaClow"));
	}

	[Fact]
	public void BedroomProps_FollowPhaseAndSecond_SoundingOnce(){
		var reloj = Objeto("Despertador", typeof(Despertador), typeof(TextMesh)).GetComponent<TextMesh>();
		var cuadro = Objeto("Cuadro", typeof(Cuadroabron), typeof(Animator), typeof(AudioSource));
		var lampara = Objeto("Lampara", typeof(Lampara), typeof(Animator), typeof(AudioSource));
		var linterna = Objeto("Linterna", typeof(Linternilla), typeof(Light)).GetComponent<Light>();
		linterna.enabled = false;
		var armario = Objeto("Armario", typeof(PuertasArmario), typeof(Animator), typeof(AudioSource));
		var puerta = Objeto("Puerta", typeof(Puerta), typeof(Animator), typeof(AudioSource));

		// The clock text follows the phase: 01:29 in Fase 2, 01:30 in Fase 4, 02:49 in Fase 5,
		// 02:50 in Fase 8 and a single space from Fase 8 second 37.
		En(2, 3);
		Assert.Equal("01:29", reloj.text);
		En(3, 0);
		Assert.Equal(1, cuadro.GetComponent<Animator>().GetInteger("Caida"));
		En(4, 0);
		Assert.Equal("01:30", reloj.text);
		Assert.Equal(2, cuadro.GetComponent<Animator>().GetInteger("Caida"));
		En(5, 12);
		Assert.Equal("02:49", reloj.text);
		Assert.Equal(0, puerta.GetComponent<Animator>().GetInteger("Puerta"));
		// A full second (10 frames) at Fase 5 second 13 opens the door with exactly one sound, so
		// the cue plays once rather than every frame; the wardrobe at 20 and the lamp at 37 are
		// held to the same rule.
		En(5, 13, 1);
		Assert.Equal(1, puerta.GetComponent<Animator>().GetInteger("Puerta"));
		Assert.Single(puerta.GetComponent<AudioSource>().played);
		En(8, 0);
		Assert.Equal("02:50", reloj.text);
		Assert.Empty(armario.GetComponent<AudioSource>().played);
		En(8, 20, 1);
		Assert.True(armario.GetComponent<Animator>().GetBool("AbrirPuertas"));
		Assert.Single(armario.GetComponent<AudioSource>().played);
		Assert.False(lampara.GetComponent<Animator>().GetBool("Apaga"));
		En(8, 37, 1);
		Assert.Equal(" ", reloj.text);
		Assert.True(lampara.GetComponent<Animator>().GetBool("Apaga"));
		Assert.Single(lampara.GetComponent<AudioSource>().played);
		En(8, 43);
		Assert.True(linterna.enabled);
		// The flashlight is on from Fase 8 second 43 and stays on 0.4 s into Fase 10 second 1,
		// then is off by 0.6 s.
		En(10, 1, 0.4f);
		Assert.True(linterna.enabled);
		Juega(0.2f);
		Assert.False(linterna.enabled);

		// The fall events play the picture's clips in order.
		cuadro.GetComponent<Cuadroabron>().Caida1 = new AudioClip();
		cuadro.GetComponent<Cuadroabron>().Caida2 = new AudioClip();
		cuadro.SendMessage("Caidita1");
		cuadro.SendMessage("Caidita2");
		Assert.Equal(new[] { cuadro.GetComponent<Cuadroabron>().Caida1, cuadro.GetComponent<Cuadroabron>().Caida2 },
			cuadro.GetComponent<AudioSource>().played.Select(p => p.clip));
		// Two Cierra events keep Puerta at 2 and add two sounds to the one from the opening,
		// making 3.
		puerta.SendMessage("Cierra");
		puerta.SendMessage("Cierra");
		Assert.Equal(2, puerta.GetComponent<Animator>().GetInteger("Puerta"));
		Assert.Equal(3, puerta.GetComponent<AudioSource>().played.Count);
	}

	[Fact]
	public void Eyelids_FollowOjo_AndYawnForHalfASecond(){
		var anim = Objeto("Parpados", typeof(MyCambas2), typeof(Animator)).GetComponent<Animator>();
		// Abre follows Ojo within one frame, both ways.
		PlayerPrefs.SetInt("Ojo", 1);
		Juega(0.1f);
		Assert.True(anim.GetBool("Abre"));
		PlayerPrefs.SetInt("Ojo", 0);
		Juega(0.1f);
		Assert.False(anim.GetBool("Abre"));

		// Yawns start at Fase 1 second 16 and Fase 4 second 20; each is still on 0.4 s after it
		// starts and off by 0.7 s, even as Tiempo moves a second on.
		En(1, 16);
		Assert.True(anim.GetBool("Bostezo"));
		En(1, 17, 0.3f);
		Assert.True(anim.GetBool("Bostezo"));
		Juega(0.3f);
		Assert.False(anim.GetBool("Bostezo"));
		En(4, 20);
		Assert.True(anim.GetBool("Bostezo"));
		En(4, 21, 0.6f);
		Assert.False(anim.GetBool("Bostezo"));
	}

	[Fact]
	public void ProtagonistSounds_EachCuePlaysOnceAtItsPhaseAndSecond(){
		var prota = Objeto("Prota", typeof(SonidosProta), typeof(AudioSource));
		var sonidos = prota.GetComponent<SonidosProta>();
		// Each tuple both creates a clip and stores it in the script's field, so cues holds the
		// same clips the script plays.
		var cues = new[] {
			(1, 16, sonidos.Bostezos = new AudioClip()),
			(2, 3, sonidos.Ronquidos = new AudioClip()),
			(8, 30, sonidos.Scary1 = new AudioClip()),
			(8, 32, sonidos.Scary2 = new AudioClip()),
			(8, 35, sonidos.Scary3 = new AudioClip()),
			(8, 37, sonidos.Linterna = new AudioClip()),
			(10, 1, sonidos.SustoFinal = new AudioClip()),
		};
		var played = prota.GetComponent<AudioSource>().played;
		// Second 16 in Fase 2 plays nothing, so a cue needs its phase as well as its second.
		En(2, 16);
		Assert.Empty(played);
		// Each cue gets five frames and must be the last clip played; the final comparison then
		// shows each played exactly once, in order.
		foreach (var (fase, tiempo, clip) in cues){
			En(fase, tiempo, 0.5f);
			Assert.Equal(clip, played.Last().clip);
		}
		Assert.Equal(cues.Select(c => c.Item3), played.Select(p => p.clip));
	}

	[Fact]
	public void CaseTwoTimer_CountsRoundedSecondsOnItsText_EscapeLoadsMenu(){
		var texto = Objeto("Temporizador", typeof(Temporizador), typeof(TextMesh)).GetComponent<TextMesh>();
		// 26 frames add up to 2.6 s, which the timer rounds to 3 for both Tiempo and its text.
		Juega(2.6f);
		Assert.Equal(3, PlayerPrefs.GetInt("Tiempo"));
		Assert.Equal("3", texto.text);
		Host.KeyPressed = KeyCode.Escape;
		Juega(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void GhostGirl_WalksAndCrawlsByTimeAndPhase_AndHerScreamEndsTheGame(){
		// Fase 7 is written before the scripts start; at Tiempo 3, one under TiempoActua, the
		// assertions expect Fase 0 and no walking yet.
		PlayerPrefs.SetInt("Fase", 7);
		var ringo = Objeto("Ringo", typeof(RingoMovi), typeof(RingoRingo), typeof(Animator), typeof(AudioSource));
		var movi = ringo.GetComponent<RingoMovi>();
		var paso = ringo.GetComponent<RingoRingo>();
		movi.TiempoActua = paso.TiempoActua = 4;
		var anim = ringo.GetComponent<Animator>();
		var fuente = ringo.GetComponent<AudioSource>();
		fuente.spatialBlend = 1;
		PlayerPrefs.SetInt("Tiempo", 3);
		Juega(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("Fase"));
		Assert.False(anim.GetBool("Anda"));
		// At Tiempo 4 she walks with animator Fase 1; the Fase2 event and then a pref Fase of 3
		// give animator Fase 2 and crawling, each seen after a frame.
		PlayerPrefs.SetInt("Tiempo", 4);
		Juega(0.1f);
		Assert.True(anim.GetBool("Anda"));
		Assert.Equal(1, anim.GetInteger("Fase"));
		ringo.SendMessage("Fase2");
		Juega(0.1f);
		Assert.Equal(2, anim.GetInteger("Fase"));
		Assert.False(anim.GetBool("Gatea"));
		PlayerPrefs.SetInt("Fase", 3);
		Juega(0.1f);
		Assert.True(anim.GetBool("Gatea"));
		// GritoLuces writes Fase 5 at once, without a frame.
		ringo.SendMessage("GritoLuces");
		Assert.Equal(5, PlayerPrefs.GetInt("Fase"));

		movi.Andamiedo = new AudioClip();
		movi.Gatea = new AudioClip();
		paso.Paso = new AudioClip();
		movi.GritoFinal = new AudioClip();
		// The four sound events must play in this order on the one source, and together they leave
		// spatialBlend at 0 from the 1 set above.
		ringo.SendMessage("AndaMiedos");
		ringo.SendMessage("GateaMiedos");
		ringo.SendMessage("SuenaPaso");
		ringo.SendMessage("GritoFinalsSound");
		Assert.Equal(new[] { movi.Andamiedo, movi.Gatea, paso.Paso, movi.GritoFinal }, fuente.played.Select(p => p.clip));
		Assert.Equal(0, fuente.spatialBlend);
		// The scream's menu load lands between 2.9 and 3.1 s after these events.
		Juega(2.9f);
		Assert.Equal("", Application.loadedLevelName);
		Juega(0.2f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Blackouts_TurnLucesOffOnceForTheirTime_LightsAndTvFollow(){
		// GestionLuz acts at second 5 for 4 s and GestionLuzFianl stays dark for 1 s; the TV is on
		// after a second at Fase 4 second 4, before any blackout.
		var gestion = Objeto("GestionLuz", typeof(GestionLuz), typeof(AudioSource));
		gestion.GetComponent<GestionLuz>().TiempoActua = 5;
		gestion.GetComponent<GestionLuz>().TiempoApagado = 4;
		var final = Objeto("GestionLuzFianl", typeof(GestionLuzFianl), typeof(AudioSource));
		final.GetComponent<GestionLuzFianl>().TiempoApagado = 1;
		var luces = new[] { Objeto("Luz1", typeof(Luces), typeof(Light)), Objeto("Luz2", typeof(Luces), typeof(Light)) };
		var tele = Objeto("TV", typeof(ImagenTV), typeof(Animator)).GetComponent<Animator>();
		En(4, 4, 1);
		Assert.True(tele.GetBool("On"));

		// At second 5 Luces drops to 0 at once; two seconds later both lights and the TV are off,
		// after four Luces is 1 again, and after six the lights and TV are back.
		En(4, 5);
		Assert.Equal(0, PlayerPrefs.GetInt("Luces"));
		Juega(2);
		Assert.All(luces, luz => Assert.False(luz.GetComponent<Light>().enabled));
		Assert.False(tele.GetBool("On"));
		Juega(2);
		Assert.Equal(1, PlayerPrefs.GetInt("Luces"));
		Juega(2);
		Assert.All(luces, luz => Assert.True(luz.GetComponent<Light>().enabled));
		Assert.True(tele.GetBool("On"));
		// Over all those frames the first blackout sounded once, and the final one stayed silent
		// in Fase 4.
		Assert.Single(gestion.GetComponent<AudioSource>().played);
		Assert.Empty(final.GetComponent<AudioSource>().played);

		// In Fase 5 at second 5 the final blackout turns Luces off and back to 1 within 1.1 s,
		// sounding once.
		En(5, 5);
		Assert.Equal(0, PlayerPrefs.GetInt("Luces"));
		Juega(1.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Luces"));
		Assert.Single(final.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void DoorAndKnocks_EachSoundsOnceAtItsSecond(){
		// DoorKonck1 is written before the scripts start.
		PlayerPrefs.SetInt("DoorKonck1", 1);
		var puerta = Objeto("Door", typeof(Door), typeof(Animator), typeof(AudioSource));
		var door = puerta.GetComponent<Door>();
		door.TiempoActua = 2;
		door.DoorOpen = new AudioClip();
		door.Knock1 = new AudioClip();
		door.Knock2 = new AudioClip();
		var llamada1 = Objeto("Knock1", typeof(DoorKnock)).GetComponent<DoorKnock>();
		llamada1.TiempoActua = 3;
		llamada1.Knock1 = true;
		Objeto("Knock2", typeof(DoorKnock)).GetComponent<DoorKnock>().TiempoActua = 4;
		// Seconds 1 to 4 each get five frames; the door opens at 2 and knocks at 3 and 4, and all
		// three clips must come out once each, in order, on the door's source, as the knock
		// objects have no source of their own.
		for (int tiempo = 1; tiempo <= 4; tiempo++){
			PlayerPrefs.SetInt("Tiempo", tiempo);
			Juega(0.5f);
		}
		Assert.True(puerta.GetComponent<Animator>().GetBool("Abrir"));
		Assert.Equal(new[] { door.DoorOpen, door.Knock1, door.Knock2 }, puerta.GetComponent<AudioSource>().played.Select(p => p.clip));
	}

	[Fact]
	public void Voices_PlayOnceAtTheirSecond_AndTheEventReplaysQuietly(){
		var voz = Objeto("Voz", typeof(SuenaVoz), typeof(AudioSource));
		voz.GetComponent<SuenaVoz>().TiempoActua = 3;
		var voz2 = Objeto("Voz2", typeof(SuenaVoz2), typeof(Animator), typeof(AudioSource));
		voz2.GetComponent<SuenaVoz2>().TiempoActua = 3;
		var clip = voz2.GetComponent<SuenaVoz2>().Voz1 = new AudioClip();
		// At second 2 neither voice acts; at 3 SuenaVoz plays once over five frames and SuenaVoz2
		// sets mueve.
		PlayerPrefs.SetInt("Tiempo", 2);
		Juega(0.5f);
		Assert.Empty(voz.GetComponent<AudioSource>().played);
		Assert.False(voz2.GetComponent<Animator>().GetBool("mueve"));
		PlayerPrefs.SetInt("Tiempo", 3);
		Juega(0.5f);
		Assert.Single(voz.GetComponent<AudioSource>().played);
		Assert.True(voz2.GetComponent<Animator>().GetBool("mueve"));
		voz2.SendMessage("suena");
		// The suena event replays Voz1 at volume 0.02 after its first play at full volume; the
		// tuples compare clip and volume together.
		Assert.Equal(new[] { (clip, 1f), (clip, 0.02f) }, voz2.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void Ball_FallsAtItsSecond_AndSoundsOnlyOnTheHouse(){
		var pelota = Objeto("Pelota", typeof(Pelota), typeof(Rigidbody), typeof(AudioSource));
		var script = pelota.GetComponent<Pelota>();
		script.TiempoActua = 3;
		script.sonido = new AudioClip();
		script.sonido2 = new AudioClip();
		var fuente = pelota.GetComponent<AudioSource>();
		// spatialBlend starts at 1 so the assertions can see the fall set it to 0 and the house
		// hit set it back.
		fuente.spatialBlend = 1;
		PlayerPrefs.SetInt("Tiempo", 2);
		Juega(0.1f);
		// The stub's Rigidbody starts with gravity on, so false here shows that the ball turns it
		// off before its second; at 3 it turns it on and plays sonido2 once at volume 0.1.
		Assert.False(pelota.GetComponent<Rigidbody>().useGravity);
		PlayerPrefs.SetInt("Tiempo", 3);
		Juega(0.5f);
		Assert.True(pelota.GetComponent<Rigidbody>().useGravity);
		Assert.Equal(new[] { (script.sonido2, 0.1f) }, fuente.played);
		Assert.Equal(0, fuente.spatialBlend);

		// A hit on an untagged object adds no sound; only an object tagged Casa plays sonido, with
		// spatialBlend 1 and pitch in 0.7 to 1.5.
		pelota.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Suelo") });
		Assert.Single(fuente.played);
		pelota.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Casa") { tag = "Casa" } });
		Assert.Equal(script.sonido, fuente.played.Last().clip);
		Assert.Equal(1, fuente.spatialBlend);
		Assert.InRange(fuente.pitch, 0.7f, 1.5f);
	}

	[Fact]
	public void RedEyes_GlassSoundsUntilLookedAt_ThenTheChairShakesAndFlies(){
		// SillaMala is written before the scripts start; the eyes' sprite starts hidden so the
		// test can see the script show it at TiempoActua 3.
		PlayerPrefs.SetInt("SillaMala", 1);
		var ojos = Objeto("OjosRojos", typeof(OjosRojos), typeof(Animator), typeof(AudioSource), typeof(SpriteRenderer));
		var rojos = ojos.GetComponent<OjosRojos>();
		rojos.TiempoActua = 3;
		rojos.susto = new AudioClip();
		rojos.Glass1 = new AudioClip();
		rojos.Glass2 = new AudioClip();
		var sprite = ojos.GetComponent<SpriteRenderer>();
		sprite.enabled = false;
		var silla = Objeto("Silla", typeof(SillaMala), typeof(Animator), typeof(AudioSource));
		var mirada = Objeto("Mirada", typeof(Collider));
		mirada.tag = "DondeMiro";
		var gaze = mirada.GetComponent<Collider>();
		var played = ojos.GetComponent<AudioSource>().played;
		PlayerPrefs.SetInt("Tiempo", 2);
		Juega(0.1f);
		Assert.False(sprite.enabled);
		// Before second 3 the gaze does not make the chair fly.
		silla.SendMessage("OnTriggerEnter", gaze);
		Assert.False(silla.GetComponent<Animator>().GetBool("Vuela"));

		PlayerPrefs.SetInt("Tiempo", 3);
		Juega(0.1f);
		Assert.True(sprite.enabled);
		// At second 3 a look does not yet set Mueve; over 6.5 s (65 frames) the glass clips sound
		// between 2 and 6 times, all Glass1 or Glass2.
		ojos.SendMessage("OnTriggerEnter", gaze);
		Assert.False(ojos.GetComponent<Animator>().GetBool("Mueve"));
		Juega(6.5f);
		Assert.InRange(played.Count, 2, 6);
		Assert.All(played, p => Assert.Contains(p.clip, new[] { rojos.Glass1, rojos.Glass2 }));

		// At second 4 a look sets Mueve; from then the glass stays silent for 4 s while the chair
		// gets Nervios, and only the DondeMiro collider makes it fly.
		PlayerPrefs.SetInt("Tiempo", 4);
		ojos.SendMessage("OnTriggerEnter", gaze);
		Assert.True(ojos.GetComponent<Animator>().GetBool("Mueve"));
		int sonados = played.Count;
		Juega(4);
		Assert.Equal(sonados, played.Count);
		Assert.True(silla.GetComponent<Animator>().GetBool("Nervios"));
		silla.SendMessage("OnTriggerEnter", Objeto("Otro", typeof(Collider)).GetComponent<Collider>());
		Assert.False(silla.GetComponent<Animator>().GetBool("Vuela"));
		silla.SendMessage("OnTriggerEnter", gaze);
		Assert.True(silla.GetComponent<Animator>().GetBool("Vuela"));

		var mala = silla.GetComponent<SillaMala>();
		mala.wood1 = new AudioClip();
		mala.wood2 = new AudioClip();
		// The eyes' sonido event plays susto last on their source, and the chair's wood events
		// play its two clips in order.
		ojos.SendMessage("sonido");
		silla.SendMessage("wood1Sound");
		silla.SendMessage("wood2Sound");
		Assert.Equal(rojos.susto, played.Last().clip);
		Assert.Equal(new[] { mala.wood1, mala.wood2 }, silla.GetComponent<AudioSource>().played.Select(p => p.clip));
	}

	[Fact]
	public void Thunder_StrikesAtRandomTimesWithAShortFlash(){
		var trueno = Objeto("Thunder", typeof(Thunder), typeof(Animator), typeof(AudioSource));
		var script = trueno.GetComponent<Thunder>();
		var rayos = new[] { script.Rayo1 = new AudioClip(), script.Rayo2 = new AudioClip(), script.Rayo3 = new AudioClip() };
		var anim = trueno.GetComponent<Animator>();
		var played = trueno.GetComponent<AudioSource>().played;
		float segundos = 0;
		// Plays frames until the first strike, for at most 60 s; segundos then holds the frames
		// played times 0.1, which must be 10 to 29.2 s.
		for (; played.Count == 0 && segundos < 60; segundos += 0.1f) Juega(0.1f);
		Assert.InRange(segundos, 10, 29.2f);
		Assert.Contains(played[0].clip, rayos);
		// The flash is on in the strike's frame and off in the next.
		Assert.True(anim.GetBool("Rayo"));
		Juega(0.1f);
		Assert.False(anim.GetBool("Rayo"));
		// Counting starts at 0.1 for the frame already played, so the second strike lands 3 to
		// 49.2 s after the first.
		for (segundos = 0.1f; played.Count == 1 && segundos < 60; segundos += 0.1f) Juega(0.1f);
		Assert.InRange(segundos, 3, 49.2f);
	}

	[Fact]
	public void Fan_TurnsAHundredDegreesASecondAboutUp(){
		var ventilador = Objeto("Ventilador", typeof(Ventilador));
		// 9 frames at 100 degrees a second turn the fan 90 degrees about up, and 90 degrees about
		// y is (0, sin 45°, 0, cos 45°), so y and w are both √0.5, checked to 3 places.
		Juega(0.9f);
		var giro = ventilador.transform.rotation;
		Assert.Equal(0, giro.x, 3);
		Assert.Equal(Math.Sqrt(0.5), giro.y, 3);
		Assert.Equal(0, giro.z, 3);
		Assert.Equal(Math.Sqrt(0.5), giro.w, 3);
	}

	[Fact]
	public void HeadTracking_StartsAtTheGyroscopesAttitude(){
		// Host.Reset does not touch Input.gyro, so the attitude is set here, before the script's
		// first frame reads it.
		Input.gyro.attitude = new Quaternion(0.1f, 0.2f, 0.3f, 0.9f);
		var vr = Objeto("VR", typeof(MYVR));
		Juega(0.1f);
		Assert.Equal(Input.gyro.attitude, vr.transform.rotation);
	}

	[Fact]
	public void EndButtons_RestartLoadsMenu_ExitQuits(){
		var canvas = Objeto("Canvas", typeof(MyCanvas));
		// Exit quits at once; Restart only queues Menu, which is loaded after a frame.
		canvas.SendMessage("Exit");
		Assert.True(Host.QuitCalled);
		canvas.SendMessage("Restart");
		Juega(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
