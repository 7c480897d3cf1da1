using UnityEngine;

/// <summary>
/// Passes when the countdown runs out before the button is touched, and fails the countdown's
/// length and half a second more after it is touched.
/// </summary>
public class Timer2 : MonoBehaviour {
	
	private double timeLeft;
	private double timeNext;
	private GUIStyle styleText;
	private bool finished;
	public WhenCollisionPressButton pressingButton;

	
	// Use this for initialization
	
	void Start (){
		
		timeLeft=3; //EL TIEMPO NO PUEDE SER MENOR QUE EL DE UNA DE LAS DOS ANIMACIONES
		finished = false;
		// Gives 0.5 seconds past the countdown's start value before a press reports a failure.
		timeNext = timeLeft + 0.5;
		styleText = new GUIStyle();
		styleText.fontSize=45;
	}
	
	bool showRemaining = true;
	
	void Update (){
		
		if (!this.pressingButton.change) {

			timeLeft = timeLeft - Time.deltaTime;

			print (this.pressingButton.change);
			
			//AQUI DIFERENTE AL SCRIPT DEL TIMER1
			
			// finished makes the result reported once, though timeLeft stays below zero.
			if (timeLeft < 0 && !finished){
				finished = true;
				showRemaining = false; 
				correct ();
			}
		}
		else {
			timeNext -= Time.deltaTime;
			
			if (timeNext < 0 && !finished) {
				finished = true;
				incorrect();
			}
		}
	}
	void OnGUI(){
		double seconds = timeLeft % 60;
		double fraction = timeLeft * 100 % 100;
		
		
		int integerseconds=(int)seconds;
		
		int integerfractions = (int)fraction;
		
		//el string para que el primer valor sea decimal y el segundo milisegundos
		string timeString = string.Format ("{0:00}:{1:00}",integerseconds, integerfractions);
		
		if (showRemaining) {
			GUI.Label (new Rect (0,0, 10, 10), timeString, styleText);
		}
	}

	public void correct() {
		Debug.Log ("Correct");
		GameState.notifyFinishedLevelSuccessfully();
	}
	public void incorrect() {
		Debug.Log ("Fail");
		GameState.notifyDied();
	}
}
