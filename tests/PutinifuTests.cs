/*
 * Tests the putinifu level, driven by mouse input on "Fondo", whose PulsarTeclaMouse holds the
 * drag ends, a state and a force. A drag across the face pushes it and shows a hand at the press
 * point, which then leaves. Dragged runs are won about four seconds in, with or without force.
 * Without any input, a two-second countdown costs a life. A closed and an open mouth take turns.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class PutinifuTests {
	[Theory]
	[InlineData (-5, 0)] // pressed on the background
	[InlineData (0, 0)] // pressed on the face
	public void FlickAcrossTheFacePushesItAndWinsFourSecondsLater (float x, float y) {
		Play ("putinifu");
		// Presses at (x, y), passes over the face at the origin and releases at (5, 1), so the
		// drag runs right and up.
		Do ("move " + x + " " + y, "down", "move 0 0", "move 5 1", "up");
		PulsarTeclaMouse tecla = Get<PulsarTeclaMouse> ("Fondo");
		Assert.True (tecla.fuerza.x > 0 && tecla.fuerza.y > 0);
		// The hand appears exactly at the press point.
		Assert.Equal (new Vector3 (x, y, 0).ToString (), At ("Mano").ToString ());
		Assert.True (GameObject.Find ("Mano").renderer.enabled);
		// By 0.6 s the hand is hidden and past x 4.5, and the face has moved right and up from the
		// origin.
		Do ("wait 0.6");
		Assert.False (GameObject.Find ("Mano").renderer.enabled);
		Assert.True (At ("Mano").x > 4.5f);
		Assert.True (At ("Cara").x > 1 && At ("Cara").y > 0);
		// At 3.9 s the Timer sound has played once while the level is still loaded. By 4.1 s the
		// level is 2.
		Do ("wait 3.3");
		Assert.Equal (1, Get<AudioSource> ("Timer").plays);
		Assert.Equal ("putinifu", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal (2, GameState.nivel);
	}

	[Fact]
	public void ShortDragGivesNoForceAndStillWins () {
		Play ("putinifu");
		// A drag of length 3, from -2 to 1 through the origin, ends in state -2 with zero force,
		// and the face stays at the origin.
		Do ("move -2 0", "down", "move 0 0", "move 1 0", "up", "wait 0.1");
		PulsarTeclaMouse tecla = Get<PulsarTeclaMouse> ("Fondo");
		Assert.Equal (-2, tecla.estado);
		Assert.Equal (Vector3.zero.ToString (), tecla.fuerza.ToString ());
		Assert.Equal (Vector3.zero.ToString (), At ("Cara").ToString ());
		Do ("wait 4");
		Assert.Equal (2, GameState.nivel);
	}

	[Fact]
	public void ReleaseWithoutCrossingTheFaceCancels () {
		Play ("putinifu");
		// Drags along y 3 and never passes the origin. The state ends at -1 with both pulsado and
		// reset false.
		Do ("move -5 0", "down", "move -5 3", "move 5 3", "up", "wait 0.1");
		PulsarTeclaMouse tecla = Get<PulsarTeclaMouse> ("Fondo");
		Assert.Equal (-1, tecla.estado);
		Assert.False (tecla.pulsado || tecla.reset);
	}

	[Fact]
	public void CountdownShowsAndNoFlickInTwoSecondsLosesALife () {
		Play ("putinifu");
		Do ("wait 0.5");
		// After 0.5 s the label reads 01:4x or 01:5x. Lives are still 5 at 1.95 s and 4 at 2.05 s.
		Assert.Matches ("^01:[45][0-9]$", Label ());
		Do ("wait 1.45");
		Assert.Equal (5, GameState.vida);
		Do ("wait 0.1");
		Assert.Equal (4, GameState.vida);
	}

	[Fact]
	public void MouthOpensAndClosesEveryFourTenths () {
		Play ("putinifu");
		// The mouth is closed at 0.45 s and open at 0.85 s.
		Do ("wait 0.45");
		Assert.False (GameObject.Find ("BocaAbierta").renderer.enabled);
		Assert.True (GameObject.Find ("BocaCerrada").renderer.enabled);
		Do ("wait 0.4");
		Assert.True (GameObject.Find ("BocaAbierta").renderer.enabled);
		Assert.False (GameObject.Find ("BocaCerrada").renderer.enabled);
	}

	[Theory]
	[InlineData (-3, 0, 3, 1, 1, 1 / 6f)] // right, up, flat
	[InlineData (-3, -3, 3, 3, 0.9f, 0.9f)] // right, up, steep
	[InlineData (-3, 0, 3, -1, 1, -1 / 6f)] // right, down, flat
	[InlineData (-3, 3, 3, -3, 0.9f, -0.9f)] // right, down, steep
	[InlineData (3, 0, -3, 1, -1, 1 / 6f)] // left, up, flat
	[InlineData (3, -3, -3, 3, -0.1f, 0.1f)] // left, up, steep
	[InlineData (3, 0, -3, -1, -1, -1 / 6f)] // left, down, flat
	[InlineData (3, 3, -3, -3, -1 / 9f, -1 / 9f)] // left, down, steep
	public void ForceFollowsTheDragsDirectionAndSlope (float x0, float y0, float x1, float y1, float perX, float perY) {
		Play ("putinifu");
		Do ("wait 0.1");
		PulsarTeclaMouse tecla = Get<PulsarTeclaMouse> ("Fondo");
		// The drag ends and state 1 are written into the component directly, so the next frame
		// computes the force from these ends.
		tecla.pos_init = new Vector3 (x0, y0, 0);
		tecla.pos_fin = new Vector3 (x1, y1, 0);
		tecla.estado = 1;
		Engine.Frame ();
		// Drag length times 6. From (-3, 0) to (3, 1) the length is sqrt 37, about 6.08, so diff
		// is about 36.5, force x about 36.5 and force y about 6.08.
		float diff = Mathf.Sqrt ((x1 - x0) * (x1 - x0) + (y1 - y0) * (y1 - y0)) * 6;
		Assert.Equal (diff * perX, tecla.fuerza.x, 3);
		Assert.Equal (diff * perY, tecla.fuerza.y, 3);
	}
}
