/*
 * Builds small scenes for scripts that no level holds, then checks what each script does: animator
 * parameters for ZonaPreocupacion and ChangeSmile on contact, Counter's text, GameObjectLerp's
 * motion after run(), and scriptForAnimation's console log. Box makes a 1 by 1 box collider and
 * gives non-trigger boxes a Rigidbody2D, so they are the bodies moved into triggers. MoveTo sets a
 * position and runs one frame, so that contacts are seen.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Scene;

/// <summary>Scripts that no level scene holds, attached to objects as a scene would.</summary>
public class ScriptTests {
	static void Attach (Action build) {
		// Each call replaces the "Attach" scene's build action and loads it. The 0.1 s wait runs
		// frames before the test inspects anything.
		Engine.scenes ["Attach"] = build;
		Do ("load Attach", "wait 0.1");
	}

	static GameObject Box (string name, float x, bool trigger) {
		GameObject o = Scenes.Make (name, x, 0);
		Scenes.Box (o, 1, 1, trigger);
		if (!trigger) o.AddComponent<Rigidbody2D> ();
		return o;
	}

	static void MoveTo (string name, float x) {
		GameObject.Find (name).transform.position = new Vector3 (x, 0, 0);
		Engine.Frame ();
	}

	[Fact]
	public void ZonaPreocupacionWorriesWhileSomethingIsInside () {
		Attach (() => {
			GameObject gato = Box ("Gato", 0, true);
			gato.AddComponent<ZonaPreocupacion> ().animator = gato.AddComponent<Animator> ();
			Box ("Cursor", 5, false);
		});
		Animator animator = Get<Animator> ("Gato");
		MoveTo ("Cursor", 0.5f);
		// While the cursor is inside, "preocupacion" is the only parameter set. After it leaves,
		// "feliz" is true.
		Assert.Equal (new[] { "preocupacion" }, animator.parameters.Keys);
		MoveTo ("Cursor", 5);
		Assert.True (animator.parameters ["feliz"]);
	}

	[Fact]
	public void ChangeSmileScaresTheSmileOnAnyContact () {
		Attach (() => {
			GameObject cara = Box ("Cara", 0, true);
			cara.AddComponent<AudioSource> ();
			GameObject sonrisa = new GameObject ("Sonrisa");
			sonrisa.AddComponent<Animator> ();
			cara.AddComponent<ChangeSmile> ().smileBoole = sonrisa;
			Box ("Aranya", 5, false);
		});
		MoveTo ("Aranya", 0);
		// Any contact sets isSmile on Sonrisa's animator and plays the face's sound once.
		Assert.True (Get<Animator> ("Sonrisa").parameters ["isSmile"]);
		Assert.Equal (1, Get<AudioSource> ("Cara").plays);
	}

	[Fact]
	public void CounterShowsItsTextOnItsGuiText () {
		Attach (() => {
			GameObject o = new GameObject ("Counter");
			o.AddComponent<GUIText> ();
			o.AddComponent<Counter> ();
		});
		Get<Counter> ("Counter").setCounterText ("7");
		Assert.Equal ("7", Get<GUIText> ("Counter").text);
	}

	[Fact]
	public void GameObjectLerpWaitsForRunThenMovesAndTurns () {
		Attach (() => {
			GameObject lerp = new GameObject ("Lerp");
			GameObjectLerp script = lerp.AddComponent<GameObjectLerp> ();
			script.animationTime = 1;
			script.initial = new GameObject ("Initial");
			script.final = new GameObject ("Final");
			script.final.transform.position = new Vector3 (4, 2, 0);
			// The quaternion (0, 0, 1, 0) is a half turn about z, so a rotation z of 1 means the
			// full turn.
			script.final.transform.rotation = new Quaternion (0, 0, 1, 0);
		});
		Do ("wait 0.5");
		// Before run(), Initial stays at the origin even after 0.5 s.
		Assert.Equal (Vector3.zero.ToString (), At ("Initial").ToString ());
		Get<GameObjectLerp> ("Lerp").run ();
		Do ("wait 0.2");
		// At 0.2 s into the one-second animation, Initial is partway: x is between 1 and 3.9 and
		// rotation z is between 0.3 and 0.99. At 1.1 s it sits at the end.
		Assert.InRange (At ("Initial").x, 1, 3.9f);
		Assert.InRange (GameObject.Find ("Initial").transform.rotation.z, 0.3f, 0.99f);
		Do ("wait 0.9");
		Assert.Equal ((4f, 2f), (At ("Initial").x, At ("Initial").y));
		Assert.Equal (1, GameObject.Find ("Initial").transform.rotation.z, 3);
	}

	[Fact]
	public void ScriptForAnimationLogsClicksAndWhereTheyHitA3DCollider () {
		Attach (() => {
			Scenes.MainCamera ();
			new GameObject ("Script").AddComponent<scriptForAnimation> ();
			Scenes.Make ("Cubo", 2, 1).AddComponent<BoxCollider> ();
			Box ("Plano", -3, false);
		});
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		// The console is captured for the log and restored before the assert, so a failing assert
		// leaves it restored.
		Console.SetOut (log);
		Do ("click 2 1", "click -3 0");
		Console.SetOut (console);
		// The cube click logs the press, "raycast" and the hit point. The click on the 2D Plano
		// logs only the press. The last empty string comes from the trailing newline.
		Assert.Equal (new[] { "Se pulsa raton", "raycast", "(2.0, 1.0, -0.5)", "Se pulsa raton", "" }, log.ToString ().Split (Environment.NewLine));
	}
}
