// A plain stand-in for the Unity engine, which can't be had here: only the members that the scripts
// in src/ call. It has no physics, rendering, animation clips or sound output; Host.cs plays frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		/// <summary>
		/// Only GameObjects leave the scene here, in the frame whose time reaches t; a destroyed
		/// component stays on its object, unlike Unity, where Destroy removes that component.
		/// </summary>
		public static void Destroy(Object obj, float t){
			Host.Destroying.Add((obj, Host.Now + t));
		}

		public static T FindObjectOfType<T>() where T : Object {
			return Host.Scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object {

		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			Host.Scene.Add(this);
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type){
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method on each script of this object; one that returns IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage(string methodName, object value = null){
			// A method no script here has is skipped silently, unlike Unity, whose SendMessage
			// with the default options logs an error when there is no receiver.
			foreach (var script in components.OfType<MonoBehaviour>().ToList()){
				script.Call(methodName, value);
			}
		}

		public static GameObject Find(string name){
			return Host.Scene.FirstOrDefault(g => g.name == name);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type){
			return gameObject.components.FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public void StartCoroutine(IEnumerator routine){
			Host.Step(this, routine);
		}

		public static void print(object message){
			Console.WriteLine(message);
		}

		internal void Call(string methodName, object value){
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			if (method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine){
				StartCoroutine(routine);
			}
		}
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public class Transform : Component {

		public Quaternion rotation = Quaternion.identity;

		public void Rotate(Vector3 eulers){
			rotation = rotation * Quaternion.Euler(eulers);
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 up {
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w){
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion(0, 0, 0, 1); }
		}

		/// <summary>
		/// Degrees about z, then x, then y, as Unity turns them.
		/// </summary>
		public static Quaternion Euler(Vector3 euler){
			return About(euler.y, 0, 1, 0) * About(euler.x, 1, 0, 0) * About(euler.z, 0, 0, 1);
		}

		static Quaternion About(float degrees, float x, float y, float z){
			float s = MathF.Sin(degrees * MathF.PI / 360);
			return new Quaternion(x * s, y * s, z * s, MathF.Cos(degrees * MathF.PI / 360));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b){
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
	}

	public static class Mathf {

		// MathF.Round takes a .5 to the even number, as Unity does.
		public static float Round(float f){
			return MathF.Round(f);
		}

		public static int RoundToInt(float f){
			return (int)MathF.Round(f);
		}
	}

	public static class Random {

		static System.Random generator = new System.Random();

		/// <summary>
		/// max is never returned here, as NextDouble stays below 1, while Unity's float Range
		/// includes max.
		/// </summary>
		public static float Range(float min, float max){
			return min + (float)generator.NextDouble() * (max - min);
		}

		public static int Range(int min, int max){
			return generator.Next(min, max);
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public enum KeyCode { Escape }

	public class Gyroscope {
		public Quaternion attitude = Quaternion.identity;
	}

	public static class Input {

		public static Gyroscope gyro = new Gyroscope();

		public static bool GetKeyDown(KeyCode key){
			return Host.KeyPressed == key;
		}

		/// <summary>
		/// The button number is ignored, so every button reads the same held or pressed flag,
		/// unlike Unity, which tracks each button apart.
		/// </summary>
		public static bool GetMouseButton(int button){
			return Host.MouseHeld;
		}

		public static bool GetMouseButtonDown(int button){
			return Host.MousePressed;
		}
	}

	public static class Application {

		public static string loadedLevelName = "";

		public static void LoadLevel(string name){
			Host.LevelToLoad = name;
		}

		public static void Quit(){
			Host.QuitCalled = true;
		}
	}

	public static class PlayerPrefs {

		/// <summary>
		/// Values live only in this dictionary for the run, unlike Unity's PlayerPrefs, which keep
		/// them on disk between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key){
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value){
			ints[key] = value;
		}

		public static void DeleteAll(){
			ints.Clear();
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {

		public float pitch = 1;
		public float spatialBlend;
		/// <summary>
		/// Each clip played, with its volume, for the host to read.
		/// </summary>
		public List<(AudioClip clip, float volume)> played = new List<(AudioClip, float)>();

		public void PlayOneShot(AudioClip clip, float volumeScale = 1){
			played.Add((clip, volumeScale));
		}
	}

	public class Animator : Behaviour {

		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		Dictionary<string, int> ints = new Dictionary<string, int>();

		public void SetBool(string name, bool value){
			bools[name] = value;
		}

		public void SetInteger(string name, int id){
			ints[name] = id;
		}

		public bool GetBool(string name){
			return bools.GetValueOrDefault(name);
		}

		public int GetInteger(string name){
			return ints.GetValueOrDefault(name);
		}
	}

	public class TextMesh : Component {
		public string text = "";
	}

	public class Light : Behaviour {
	}

	public class SpriteRenderer : Component {
		public bool enabled = true;
	}

	public class Rigidbody : Component {
		public bool useGravity = true;
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;
	}
}
