/*
 * Counts how many times the assigned weapon collider enters this trigger while the death zone
 * reports alive, and draws the count in large white text near the top left.
 */
using UnityEngine;

public class DodgeCounter : MonoBehaviour {

	private int counter;
	private GUIStyle guiStyle;

	public Collider2D weapon;
	public ZonaMuerte zonaMuerte;

	// Use this for initialization
	void Start () {
		counter = 0;
		guiStyle = new GUIStyle();
		guiStyle.fontSize = 120;
		guiStyle.normal.textColor = Color.white;
	}

	void OnGUI(){
		GUI.Label(new Rect(100,40,10,10), counter.ToString(), guiStyle);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if (!zonaMuerte.isDead && other == weapon) {
			counter++;
		}
	}
}
