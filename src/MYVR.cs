using UnityEngine;

/// <summary>
/// Sets the rotation from the gyroscope once, on start only.
/// </summary>
public class MYVR : MonoBehaviour {

	// Use this for initialization
	void Start () {
		transform.rotation = Input.gyro.attitude;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
