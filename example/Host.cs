// The host's part, as the Unity engine and editor would play it: boots the game, runs the frames and
// reads typed mouse commands, positions in world units.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {
	static Host () {
		Scenes.Register ();
	}

	public static void Main () {
		Engine.Load ("Boot");
		Engine.Frame ();
		Console.WriteLine (Status ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Do (line);
			Console.WriteLine (Status ());
		}
	}

	/// <summary>click X Y, move X Y, down, up, wait SECONDS, load SCENE or show.</summary>
	public static void Do (string line) {
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.Length == 0 ? "" : word [0]) {
		case "click":
			Move (word);
			Press (true);
			Press (false);
			break;
		case "move":
			Move (word);
			Engine.Frame ();
			break;
		case "down":
		case "up":
			Press (word [0] == "down");
			break;
		case "wait":
			for (int frame = (int)Math.Round (Number (word [1]) * 60); frame > 0 && !Engine.quit; frame--) {
				Engine.Frame ();
			}
			break;
		case "load":
			if (word.Length > 1 && Engine.scenes.ContainsKey (word [1])) {
				Engine.Load (word [1]);
			} else {
				Console.WriteLine ("scenes: " + string.Join (", ", Engine.scenes.Keys));
			}
			break;
		case "show":
			foreach (GameObject o in Engine.objects.Where (o => o.activeSelf)) {
				Console.WriteLine (Show (o));
			}
			break;
		default:
			Console.WriteLine ("commands: click X Y, move X Y, down, up, wait SECONDS, load SCENE, show");
			break;
		}
	}

	public static string Status () {
		return string.Format ("[{0}] lives {1} level {2} | {3}", Application.loadedLevelName, GameState.vida, GameState.nivel, string.Join (" ", GUI.labels));
	}

	static void Move (string[] word) {
		// As the engine's, the mouse position's z is always 0.
		Vector3 screen = Camera.main.WorldToScreenPoint (new Vector3 (Number (word [1]), Number (word [2]), 0));
		Input.mousePosition = new Vector3 (screen.x, screen.y, 0);
	}

	static void Press (bool held) {
		Input.button = held;
		Engine.Frame ();
	}

	static float Number (string text) {
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	/// <summary>The stand-in of the screen: where the object is and what its renderer, animator and
	/// audio hold.</summary>
	static string Show (GameObject o) {
		string text = o.name + " " + o.transform.position;
		SpriteRenderer sprite = o.GetComponent<SpriteRenderer> ();
		if (sprite != null) text += sprite.enabled ? " shown " + sprite.color : " hidden";
		Animator animator = o.GetComponent<Animator> ();
		if (animator != null) {
			text += " animator speed " + animator.speed + (animator.state == null ? "" : " " + animator.state + " at " + animator.normalizedTime.ToString ("F2"));
			text += string.Concat (animator.parameters.Where (p => p.Value).Select (p => " " + p.Key));
		}
		AudioSource audio = o.GetComponent<AudioSource> ();
		if (audio != null) text += " audio played " + audio.plays;
		return text;
	}
}
