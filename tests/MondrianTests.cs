/*
 * Tests the Mondrian level. A yellow ball sweeps left and right, one of three exits is green and
 * the others red, a click sends the ball up through the exit it is under, and a countdown of about
 * nine seconds costs a life when it runs out.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class MondrianTests {
	static GameObject Exit (bool green) {
		// Green has a green channel of exactly 1 and red has 0, so passing false returns the first
		// red exit.
		return new[] { "exit1", "exit2", "exit3" }.Select (GameObject.Find).First (e => (e.GetComponent<SpriteRenderer> ().color.g == 1) == green);
	}

	[Fact]
	public void BallRunsBetweenEndsThatStayOnScreen () {
		Play ("Mondrian");
		float last = float.NaN, left = 9, right = -9;
		for (int frame = 0; frame < 300; frame++) {
			Engine.Frame ();
			float x = At ("Yellow").x;
			// From the second frame on, the ball moves 0.31 per frame, to three decimals, in
			// either direction.
			if (frame > 0) Assert.Equal (0.31f, Mathf.Abs (x - last), 3);
			last = x;
			left = System.Math.Min (left, x);
			right = System.Math.Max (right, x);
		}
		// Widening the extreme centres by 0.5 must land between 4 and 20/3 (about 6.67) from the
		// middle, on both sides.
		Assert.InRange (left - 0.5f, -20 / 3f, -4);
		Assert.InRange (right + 0.5f, 4, 20 / 3f);
	}

	[Fact]
	public void OneExitIsGreenAndTheOthersRed () {
		Play ("Mondrian");
		Engine.Frame ();
		Color[] colors = new[] { "exit1", "exit2", "exit3" }.Select (e => Get<SpriteRenderer> (e).color).ToArray ();
		// Colours are compared by their string forms, so small float differences in the 0.3 alpha
		// do not count.
		Assert.Single (colors, c => c.ToString () == new Color (0, 1, 0, 0.3f).ToString ());
		Assert.Equal (2, colors.Count (c => c.ToString () == new Color (1, 0, 0, 0.3f).ToString ()));
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void ClickSendsTheBallUpThroughAnExit (bool green) {
		Play ("Mondrian");
		Engine.Frame ();
		float goal = Exit (green).transform.position.x;
		while (Mathf.Abs (At ("Yellow").x - goal) > 1.5f) Engine.Frame ();
		Do ("click 0 0");
		Assert.Equal (1, Get<AudioSource> ("Yellow").plays);
		string countdown = Label ();
		float x = At ("Yellow").x, y = At ("Yellow").y;
		Do ("wait 0.2");
		// For 0.2 s after the click the ball's x and the countdown label stay frozen while y rises
		// by more than 3.
		Assert.Equal ((x, countdown), (At ("Yellow").x, Label ()));
		Assert.True (At ("Yellow").y > y + 3);
		Do ("wait 0.3");
		// Green wins and goes from level 1 to level 2 with 5 lives; red keeps level 1 and drops
		// from 5 lives to 4.
		Assert.Equal (green ? (5, 2) : (4, 1), (GameState.vida, GameState.nivel));
	}

	[Fact]
	public void CountdownShowsAndNoClickInTimeLosesALife () {
		Play ("Mondrian");
		Do ("wait 0.5");
		// After 0.5 s the label reads 08:4x or 08:5x. Lives are still 5 at 8.95 s and 4 at 9.05 s.
		Assert.Matches ("^08:[45][0-9]$", Label ());
		Do ("wait 8.45");
		Assert.Equal (5, GameState.vida);
		Do ("wait 0.1");
		Assert.Equal (4, GameState.vida);
	}
}
