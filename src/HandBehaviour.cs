using UnityEngine;

public class HandBehaviour : MonoBehaviour {

	private ObjectAnimation anim = new ObjectAnimation ();

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		anim.UpdateAnimation ();
		// Restarted every frame, so each step eases toward the cursor by one frame's share of one
		// second.
		anim.StartAnimationTo(this.gameObject, ObjectAnimation.GetMouseWorldPoint (), 1);
	}
}
