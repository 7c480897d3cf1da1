/*
 * On a left click, finds the 2D collider under the cursor. A collider named Play starts the game
 * and removes only this component, any other collider quits, and a click on empty space does
 * nothing.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log("MainMenu Start");
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log ("MainMenu Update");
		if (Input.GetKeyDown(KeyCode.Mouse0)) {
			RaycastHit2D hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
			if (hit.collider != null) {
				Debug.Log (hit.collider.name);
				if (hit.collider.name == "Play") {
					GameState.startPlaying();
					Destroy(this);
				} else {
					Application.Quit();
				}
			}
		}
	}
}
