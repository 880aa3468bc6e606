/*
 * Spins the object about its local up axis at 100 degrees per second, whatever the frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Ventilador : MonoBehaviour
{

    public void Start()
    {
    
    }

	public void Update()
	{
		transform.Rotate(Vector3.up * 100 * Time.deltaTime);
	}
}
