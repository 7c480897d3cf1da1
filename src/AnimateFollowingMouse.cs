using UnityEngine;

public class AnimateFollowingMouse : MonoBehaviour {

	
	public Animator animatorCuchillo;
	public Animator animatorCake;
	
	// Use this for initialization
	void Start () {
		animatorCuchillo.speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Normalized 0 to 1 vertical mouse position drives the animation frame directly.
		Vector3 normalizedMouse = ObjectAnimation.GetNormalizedMouse ();
		
		animatorCuchillo.Play ("PJ_cargar", -1, normalizedMouse.y);
		// The cake animates at four times speed with the mouse at the bottom and stops with it at
		// the top.
		animatorCake.speed = (1 - normalizedMouse.y) * 4;
	}
}
