/*
 * Times a flick level in two phases, keyed on PulsarTeclaMouse.reset. Before a completed drag it
 * counts down 2 seconds and then reports a death. After one, it plays this object's audio once and
 * reports success 4 seconds later. The shared finished flag lets only the first outcome reach
 * GameState.
 */
using UnityEngine;

public class timer : MonoBehaviour {
	public PulsarTeclaMouse MouseTecla;
	private static int level=1;
	private GUIStyle styleText;
	private double timeNext;
	private double timeLeft;
	private bool cambio;
	private bool showRemaining = true;
	// Set when the result is reported, so that it is reported once.
	private bool finished = false;
	// Use this for initialization
	void Start () {
		styleText = new GUIStyle();
		styleText.fontSize = 45;
		styleText.normal.textColor = Color.yellow;
		timeNext = 4;
		timeLeft = 2; 
		cambio = false;
	}
	
	// Update is called once per frame
	void Update () {
		// While reset is set, the first countdown stops, so the label freezes at the time that was
		// left when the drag ended.
		if (MouseTecla.reset == false){
			timeLeft -= Time.deltaTime;
			if(timeLeft < 0 && !finished){
				finished = true;
				showRemaining = false;
				incorrect();
			}
		} 
		else {
			if (!cambio){
				audio.enabled=true;
				audio.Play ();
				cambio = true;
			}
			timeNext -= Time.deltaTime;
			if (timeNext < 0 && !finished) {
				finished = true;
				correct ();
			}
		}
	}

	void OnGUI(){
		// Whole seconds, then hundredths: 1.37 shows "01:37".
		double seconds = timeLeft % 60;
		double fraction = (timeLeft * 100) % 100;

		int integerseconds = (int)seconds;
		int integerfractions = (int)fraction;

		string timeString = string.Format ("{0:00}:{1:00}", integerseconds, integerfractions);

		if(showRemaining){
			GUI.Label(new Rect(0,0,10,10), timeString, styleText);
		}
	}
	public void correct()
	{
		Debug.Log("Correct");
		GameState.notifyFinishedLevelSuccessfully();
	}
	public void incorrect()
	{
		Debug.Log ("Incorrect");
		GameState.notifyDied();
	}
}
