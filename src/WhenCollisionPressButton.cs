//El botón cambia a otra imagen y el tiempo para aprobar se acaba
using UnityEngine;

/// <summary>
/// Timer2 reads change to decide between passing and failing.
/// </summary>
public class WhenCollisionPressButton : MonoBehaviour {
	
	public bool change;
	public GameObject animatorWithIsPressedBool ;
	public bool esperaranim;
	// Use this for initialization
	void Start () {
		change = false;
		esperaranim = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
		// Once set, change stays true; leaving the trigger only resets the animator bool.
		change=true;
		//se pone true la variable isPressed del animator
		animatorWithIsPressedBool.GetComponent<Animator>().SetBool("isPressed", true);
		
		audio.Play ();

	}
	void OnTriggerExit2D(Collider2D other){
		animatorWithIsPressedBool.GetComponent<Animator>().SetBool("isPressed", false);
		audio.Play ();
	}
}
