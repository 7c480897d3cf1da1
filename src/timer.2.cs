/*
 * Counts down from 10 minus the static level and, once it passes zero, reports success to
 * GameState unless the linked ZonaMuerte is dead, in which case it reports a death.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	public ZonaMuerte zonaMuerte;

	private GUIStyle styleText;
	private double timeLeft;
	private bool finished = false;
	private bool showRemaining = true;

	private static int level = 1;
	
	void Start ()
	{
		styleText = new GUIStyle();
		styleText.fontSize=45;
		styleText.normal.textColor = Color.white;
		// With level at 1 the countdown starts at 9 seconds.
		timeLeft = 10 - level;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		timeLeft -= Time.deltaTime;
		
		if (!finished && timeLeft < 0)
		{
			showRemaining = false; 
			finished = true;

			if (zonaMuerte.isDead) {
				incorrect();
			} else {
				correct();
			}
		}
	}
	void OnGUI(){
		double seconds = timeLeft % 60;
		// At 2.347 seconds left, seconds is 2.347 and fraction is 34.7, shown as 02:34.
		double fraction = timeLeft * 100 % 100;
		
		
		int integerseconds=(int)seconds;
		
		int integerfractions = (int)fraction;
		
		//el string para que el primer valor sea decimal y el segundo milisegundos
		string timeString = string.Format ("{0:00}:{1:00}", integerseconds, integerfractions);
		
		if (showRemaining) {
			GUI.Label (new Rect (0,0, 10, 10), timeString, styleText);
		}
	}

	public void correct() {
		Debug.Log ("Correct");
		GameState.notifyFinishedLevelSuccessfully();
	}
	public void incorrect() {
		Debug.Log ("Incorrect");
		GameState.notifyDied();
	}
}
