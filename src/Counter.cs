using UnityEngine;

public class Counter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	public void setCounterText(string text){
		// Requires a GUIText component on the same object.
		guiText.text = text;
	}
}
