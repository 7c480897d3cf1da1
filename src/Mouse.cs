using UnityEngine;

public class Mouse : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnMouseDown() {
		// Only prints; reacts to a press on this object's collider.
		print ("asdfasdf");
	}
}
