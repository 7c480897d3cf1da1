/*
 * Runs a timed level in which the object named Yellow sweeps sideways until a click sends it
 * straight up toward three exits. One exit, picked at random and tinted green, wins. The two red
 * exits, or running out of time first, report a death to GameState. Speed and time limit come from
 * GameState.nivel.
 */
using UnityEngine;

public class mondrianC : MonoBehaviour {
	private int direction = 1;
	private GameObject gos;
	private int pressed = 0;
	
	private float speed;
	private float timeLeft;

	private GUIStyle styleText;
	private Vector2 screenXBoundaries;
	private int level=1;
	private bool showRemaining = true;
	private int screenWidth = Screen.width;
	private string finish;

	// Use this for initialization
	void Start () {
		level = GameState.nivel;
		styleText = new GUIStyle();
		styleText.fontSize = 45;

		//changes the speed and timeleft according to level
		speed = 0.25f + level*0.06f;
		// Level 1 gives 0.31 units per frame and 9 seconds. Each further level adds 0.06 of speed
		// and takes away one second.
		timeLeft = 10-level;
		
		gos = GameObject.Find("Yellow");
		if (!gos)
		{
			Debug.Log("Error");
		}

		screenXBoundaries = ScreenXBoundaries ();
		// Pulls the sweep limits in from the screen edges, by three collider half-widths on the
		// left and two on the right.
		screenXBoundaries.x += gos.collider2D.bounds.extents.x*3;
		screenXBoundaries.y -= gos.collider2D.bounds.extents.x*2;
		gos.transform.position = new Vector3(Random.Range(screenXBoundaries.x,screenXBoundaries.y),gos.transform.position.y,gos.transform.position.z);

		//code for random choosing the exit
		int chooseexit = Random.Range (1, 4);
		for (int i=1; i<=3; i++){
			string exit = "exit"+i.ToString();
			GameObject genExit = GameObject.Find (exit);
			SpriteRenderer renderer = genExit.GetComponent<SpriteRenderer>();
			if (i==chooseexit){
				renderer.color = new Vector4(0.0f, 1.0f, 0.0f, 0.3f); // RGBA
				this.finish = exit;
			}
			else {
				renderer.color = new Vector4(1.0f, 0.0f, 0.0f, 0.3f); // RGBA
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Mouse0))
		{
			pressed = 1;
			audio.Play();
		}
		
		//move the circle
		if(pressed == 1)
		{
			gos.transform.position = new Vector3(gos.transform.position.x,gos.transform.position.y + speed ,gos.transform.position.z);
			// Returning here once clicked skips the countdown, so after launch only a trigger hit
			// ends the level.
			return;
		}else{
			if(direction == 1)
			{
				gos.transform.position = new Vector3(gos.transform.position.x + speed ,gos.transform.position.y ,gos.transform.position.z);
			}else
			{
				gos.transform.position = new Vector3(gos.transform.position.x - speed ,gos.transform.position.y,gos.transform.position.z);
			}
			
			if ( gos.transform.position.x >= screenXBoundaries.y ||  gos.transform.position.x <= screenXBoundaries.x)
			{
				// Maps 1 to 0 and 0 to 1, where 0 means moving left.
				direction = (direction + 1) % 2;
			}
		}
		 
		timeLeft -= Time.deltaTime;
		if(timeLeft < 0){
			showRemaining = false;
			incorrect();
		}
		
	}

	void OnTriggerEnter2D(Collider2D other) {
		// The winning exit is recognised by the name of the rigidbody attached to the collider
		// that was hit.
		if (other.attachedRigidbody.name == finish) {
			correct ();
		} else {
			incorrect ();
		}
	}

	Vector2 ScreenXBoundaries(){
		Vector2 v2 = new Vector2();
		Camera cam = Camera.main;
		Vector3 env_bottomLeftScreenCoordinate = new Vector3( 0, 0, cam.nearClipPlane);
		Vector3 env_bottomLeftWorldCoordinate  = cam.ViewportToWorldPoint(env_bottomLeftScreenCoordinate);
		v2.x = env_bottomLeftWorldCoordinate.x;
		Vector3 env_rightcornerWorld = cam.ViewportToWorldPoint(new Vector3( 1, 0, cam.nearClipPlane));
		v2.y = env_rightcornerWorld.x;
		return v2;
	}
	
	void OnGUI(){
		// Shows whole seconds and hundredths, so 7.25 appears as 07:25.
		double seconds = timeLeft % 60;
		double fraction = (timeLeft * 100) % 100;
		
		int integerseconds = (int)seconds;
		int integerfractions = (int)fraction;
		
		string timeString = string.Format ("{0:00}:{1:00}", integerseconds, integerfractions);
		
		if(showRemaining){
			GUI.Label(new Rect(0,0,10,10), timeString, styleText);
		}
	}
	private void correct(){
		Debug.Log("Correct");
		GameState.notifyFinishedLevelSuccessfully();
	}
	private void incorrect(){
		Debug.Log ("Fail");
		GameState.notifyDied();
	}
} 
