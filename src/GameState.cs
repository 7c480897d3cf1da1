using UnityEngine;

public class GameState : MonoBehaviour {
	
	public static int nivel;
	private static bool nivelAnterior;
	
	/// <summary>
	/// Scene names picked at random by loadRandomLevel; each must exist in the build settings, and
	/// the same scene can come up twice in a row.
	/// </summary>
	private static string[] levels = { "putinifu", "Mondrian", "test", "ToTheNerd", "Stupid_Button" };
	
	private static bool isFirstRun = true;
	
	/// <summary>
	/// Starts at -1 until startPlaying sets the five lives.
	/// </summary>
	public static int vida = -1;
	
	// Use this for initialization
	void Start () {
		Debug.Log("GameState Start");
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		// Runs once per process because the flag is static, so the first frame after boot always
		// goes to the main menu.
		if (isFirstRun) {
			isFirstRun = false;
			Application.LoadLevel("MainMenu");
		}
	}
	
	public static void startPlaying() {
		// Resets lives and level on every new run; nivel starts at 1 so per-scene formulas like
		// 10-level give nine seconds on the first game.
		vida = 5;
		nivel = 1;
		loadRandomLevel();
	}
	
	// The own scene class should call this name when it finishes, so the next level is loaded
	public static void notifyFinishedLevelSuccessfully() {
		nivel++;
		loadRandomLevel();
	}
	
	// The own scene class should call this name when the level is lost, so the level is reseted/restarted or continues
	public static void notifyDied() {
		vida--;
		// Checks only for exactly zero, so each death must come through here one at a time.
		if (vida == 0) {
			Application.LoadLevel("MainMenu");
		} else {
			loadRandomLevel();
		}
	}
	
	private static void loadRandomLevel() {
		int randomLevel = Random.Range(0, levels.Length);
		Application.LoadLevel(levels[randomLevel]);
	}
	
	void OnStart () {
		
	}
}
