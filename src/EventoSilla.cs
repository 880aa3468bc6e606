using UnityEngine;

/// <summary>
/// Has no behaviour of its own; only Start and Update, both empty.
/// </summary>
public class EventoSilla : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
