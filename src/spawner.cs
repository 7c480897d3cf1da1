/*
 * Sets up and runs a pick-the-nerd level. Start places the nerd and two others at random among
 * three slots, and each click launches the fist toward the cursor. onMouseClickNerd and
 * onMouseClickNoNerd call showOK or showFail. A result sets finish, and Update passes it to
 * GameState one real-time second later, while a countdown that runs out first counts as a loss. A
 * static level counter, raised on a win and reset on a loss, shortens the time limit.
 */
using UnityEngine;

public class spawner : MonoBehaviour {

	public Transform nerdPrefab;
	public Transform noNerdPrefab;
	public Transform noNerd2Prefab;
	public float nerdX;
	public float nerdY;
	public float noNerdX;
	public float noNerdY;
	public float noNerd2X;
	public float noNerd2Y;
	private float valueX1;
	private float valueY1;
	private float valueX2;
	private float valueY2;
	private float valueX3;
	private float valueY3;
	private float start;
	public bool finish;
	private GUIStyle styleText;
	/// <summary>
	/// Static, so it carries across scene loads. After two wins in a row it is 3 and the limit is 7
	/// seconds, and any loss returns it to 1.
	/// </summary>
	private static int level=1;
	private double timeLeft;
	private bool showRemaining = true;
	public GameObject fist;
	public float fistAnimationLength;
	private ObjectAnimation anim = new ObjectAnimation ();
	private bool success;
	/// <summary>
	/// Set once the result is sent, so GameState hears of it only once.
	/// </summary>
	private bool reported;

	/// <summary>
	/// This nested type hides the top-level ObjectAnimation inside spawner, so the anim field uses
	/// this copy.
	/// </summary>
	class ObjectAnimation{
		public GameObject obj;
		
		private Vector3 initialPosition = Vector3.zero;
		private Vector3 destination = Vector3.zero;
		
		private float animationDuration = 0f;
		private float elapsedAnimationTime = 0f;
		
		private bool animating = false;

		public void UpdateAnimation(){
			if(animating && elapsedAnimationTime <= animationDuration){
				float percentage = elapsedAnimationTime/animationDuration;
				obj.transform.position = Vector3.Lerp(initialPosition, destination, percentage);
				elapsedAnimationTime += Time.deltaTime;
			}
		}
		
		public void StartAnimationTo(GameObject obj, Vector3 destination, float animationDuration){
			this.obj = obj;
			this.initialPosition = obj.transform.position;
			this.destination = destination;
			this.animationDuration = animationDuration;
			this.elapsedAnimationTime = 0;
			this.animating = true;
			// Restart moves the object to (0, -3, 0) and makes that the start point, so every
			// launch begins from the same place wherever the fist was.
			Restart();
		}
		
		public void Restart(){
			this.elapsedAnimationTime = 0;
			this.obj.transform.position = new Vector3 (0, -3, 0);
			this.initialPosition = new Vector3(0, -3, 0);
		}
	}

	// Use this for initialization
	void Start () {
		finish = false;
		
		styleText = new GUIStyle();
		styleText.fontSize = 45;
		
		timeLeft = 10 - level;
		
		valueX1 = -4f;
		valueY1 = 3f;
		valueX2 = 0f;
		valueY2 = 3f;
		valueX3 = 4f;
		valueY3 = 3f;
		
		// Integer Random.Range excludes 3, so the nerd lands in slot chooseplace+1 of the x
		// positions -4, 0 and 4, all at height 3.
		int chooseplace = Random.Range (0, 3);
		print ("Valor random:" + chooseplace);
		if (chooseplace == 0) {
			Instantiate (nerdPrefab, new Vector3 (valueX1, valueY1, 0), Quaternion.identity);
			Instantiate (noNerdPrefab, new Vector3 (valueX2, valueY2, 0), Quaternion.identity);
			Instantiate (noNerd2Prefab, new Vector3 (valueX3, valueY3, 0), Quaternion.identity);
		} else if (chooseplace == 1) {
			Instantiate (noNerdPrefab, new Vector3 (valueX1, valueY1, 0), Quaternion.identity);
			Instantiate (nerdPrefab, new Vector3 (valueX2, valueY2, 0), Quaternion.identity);
			Instantiate (noNerd2Prefab, new Vector3 (valueX3, valueY3, 0), Quaternion.identity);
		} else {
			Instantiate (noNerdPrefab, new Vector3 (valueX1, valueY1, 0), Quaternion.identity);
			Instantiate (noNerd2Prefab, new Vector3 (valueX2, valueY2, 0), Quaternion.identity);
			Instantiate (nerdPrefab, new Vector3 (valueX3, valueY3, 0), Quaternion.identity);
		}
		print ("Se instancia el prefab");
	}
	
	// Update is called once per frame
	void Update () {
		anim.UpdateAnimation ();
		if (Input.GetButtonDown("Fire1"))
		{
			Debug.Log("Se pulsa raton");
			OnClick();
		}
		
		timeLeft -= Time.deltaTime;
		if(timeLeft < 0){
			showRemaining = false;
			// A timeout counts only while no answer has finished the level. It does not set start,
			// so the one-second delay is measured from whatever start already holds.
			if (!finish) incorrect(true);
		}
		// Holds the result for one real-time second so the sound and animation can play, then
		// reports it once.
		if (finish == true && !reported){
			if(Time.realtimeSinceStartup > start + 1.0f){
				reported = true;
				if (success){
					GameState.notifyFinishedLevelSuccessfully();
				}
				else{
					GameState.notifyDied();
				}
			}
		}
	}

	/// <summary>
	/// Reached from onMouseClickNerd while finish is false. It shows the tagged ok object, fires
	/// the goOk animator trigger and records a win.
	/// </summary>
	public void showOK(){
		GameObject ok_object = GameObject.FindGameObjectWithTag("ok_object");
		ok_object.renderer.enabled = true;
		this.GetComponent<Animator>().SetTrigger("goOk");
		correct ();
	}


	
	/// <summary>
	/// Mirror of showOK for a wrong pick. It records a loss, plays the sound and starts the delay.
	/// </summary>
	public void showFail(){
		GameObject fail_object = GameObject.FindGameObjectWithTag("fail_object");
		fail_object.renderer.enabled = true;
		this.GetComponent<Animator>().SetTrigger("goFail");
		incorrect (false);
	}
	
	private void OnClick(){
		// Each click relaunches the fist toward the cursor over fistAnimationLength seconds, on the
		// 2D sprite plane.
		Vector3 destination = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		destination.z = 0;
		anim.StartAnimationTo(fist, destination, fistAnimationLength);

	}

	void OnGUI(){
		double seconds = timeLeft % 60;
		double fraction = (timeLeft * 100) % 100;
		
		int integerseconds = (int)seconds;
		int integerfractions = (int)fraction;
		
		string timeString = string.Format ("{0:00}:{1:00}", integerseconds, integerfractions);
		
		if(showRemaining){
			GUI.Label(new Rect(0,0,10,10), timeString, styleText);
		}
	}

	/// <summary>
	/// Sets the start time that Update's one-second wait is measured from.
	/// </summary>
	public void correct()
	{
		audio.Play ();
		start = Time.realtimeSinceStartup;
		Debug.Log ("Correct");
		level++;
		this.finish = true;
		success = true;
	}
	public void incorrect(bool timeout)
	{
		if (!timeout){
			audio.Play ();
			start = Time.realtimeSinceStartup;
		}
		Debug.Log ("Fail");
		level = 1;
		this.finish = true;
		success = false;
	}


}
