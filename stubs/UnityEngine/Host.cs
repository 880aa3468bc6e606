// The host's part of the stand-in for the Unity engine, for the example and the tests only: the scene,
// one frame at a time, the player's input for the next frame and what the scripts asked of the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Host {

		public static bool MouseHeld;
		public static bool MousePressed;
		public static KeyCode? KeyPressed;
		public static bool QuitCalled;

		internal static List<GameObject> Scene = new List<GameObject>();
		internal static List<(Object obj, double at)> Destroying = new List<(Object, double)>();
		internal static double Now;
		internal static string LevelToLoad;
		static List<(MonoBehaviour owner, IEnumerator routine, double at)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();

		/// <summary>
		/// Plays one frame: Start on the scripts not yet started, Update on all, then the coroutines
		/// that are due, the objects destroyed and the level loaded.
		/// </summary>
		public static void Frame(float seconds){
			Time.deltaTime = seconds;
			Now += seconds;
			var scripts = Scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (var script in scripts.Where(s => !s.started)){
				script.started = true;
				script.Call("Start", null);
			}
			foreach (var script in scripts){
				script.Call("Update", null);
			}
			foreach (var coroutine in coroutines.Where(c => c.at <= Now).ToList()){
				coroutines.Remove(coroutine);
				Step(coroutine.owner, coroutine.routine);
			}
			foreach (var destroyed in Destroying.Where(d => d.at <= Now).ToList()){
				Destroying.Remove(destroyed);
				Scene.Remove(destroyed.obj as GameObject);
			}
			coroutines.RemoveAll(c => !Scene.Contains(c.owner.gameObject));
			if (LevelToLoad != null){
				Scene.Clear();
				coroutines.Clear();
				Application.loadedLevelName = LevelToLoad;
				LevelToLoad = null;
			}
			MouseHeld = MousePressed = false;
			KeyPressed = null;
		}

		/// <summary>
		/// Runs the coroutine to its next WaitForSeconds, which the scripts' coroutines all yield.
		/// </summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine){
			if (routine.MoveNext()){
				coroutines.Add((owner, routine, Now + ((WaitForSeconds)routine.Current).seconds));
			}
		}

		/// <summary>
		/// A fresh start: no scene, level, input or PlayerPrefs.
		/// </summary>
		public static void Reset(){
			Scene.Clear();
			coroutines.Clear();
			Destroying.Clear();
			LevelToLoad = null;
			Application.loadedLevelName = "";
			MouseHeld = MousePressed = QuitCalled = false;
			KeyPressed = null;
			PlayerPrefs.DeleteAll();
		}
	}
}
