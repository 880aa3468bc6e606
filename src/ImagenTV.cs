using UnityEngine;

/// <summary>
/// Makes the TV picture follow the shared Luces flag, writing it every frame.
/// </summary>
public class ImagenTV : MonoBehaviour {

	public Animator anim;
	// Use this for initialization
	void Start () {
		anim=GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt("Luces")==0){
			anim.SetBool("On",false);
		}
		if (PlayerPrefs.GetInt("Luces")==1){
			anim.SetBool("On",true);
		}
	}
}
