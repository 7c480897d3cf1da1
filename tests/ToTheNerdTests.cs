/*
 * Tests the ToTheNerd level. A nerd face and two others are spawned at x -4, 0 and 4, at y 3. Each
 * click sends a fist from below to the cursor. Only the first answer counts: it shows Ok or Fail,
 * sets a spawner animator trigger and plays a sound, and one second later it wins or costs a life.
 * The countdown is one second shorter after a win and back to full after a loss.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class ToTheNerdTests {
	static string Other () {
		// Returns a wrong face whose x differs from the nerd's, so clicking it cannot land on the
		// nerd.
		return At ("NoNerd(Clone)").x == At ("Nerd(Clone)").x ? "NoNerd2(Clone)" : "NoNerd(Clone)";
	}

	static void Click (string face) {
		Vector3 at = At (face);
		Do ("click " + at.x + " " + at.y);
	}

	static Animator Spawner () {
		return Get<Animator> ("SpawnObject");
	}

	[Fact]
	public void NerdAndTwoOthersAppearAtTheThreePlaces () {
		Play ("ToTheNerd");
		Do ("wait 0.1");
		float[] xs = { At ("Nerd(Clone)").x, At ("NoNerd(Clone)").x, At ("NoNerd2(Clone)").x };
		// A SortedSet drops duplicates and sorts, so equality proves that the three faces take
		// three distinct places.
		Assert.Equal (new float[] { -4, 0, 4 }, new System.Collections.Generic.SortedSet<float> (xs));
		Assert.All (new[] { "Nerd(Clone)", "NoNerd(Clone)", "NoNerd2(Clone)" }, face => Assert.Equal (3, At (face).y));
	}

	[Fact]
	public void EveryClickSendsTheFistFromBelowToTheCursor () {
		Play ("ToTheNerd");
		Do ("click 2 0", "wait 0.2");
		// At 0.2 s the fist is between y -3 and 0, still rising. By 0.5 s it is within 0.15 of the
		// click.
		Assert.True (At ("Fist").y > -3 && At ("Fist").y < 0);
		Do ("wait 0.3");
		Reached (2, 0);
		Do ("click -3 1", "wait 0.5");
		Reached (-3, 1);
	}

	static void Reached (float x, float y) {
		Assert.Equal (x, At ("Fist").x, 0.15);
		Assert.Equal (y, At ("Fist").y, 0.15);
	}

	[Theory]
	[InlineData (true, false)]
	[InlineData (false, false)]
	[InlineData (true, true)] // the countdown runs out before the second is over
	public void AnswerShowsItsObjectAndEndsTheLevelASecondLater (bool nerd, bool late) {
		Play ("ToTheNerd");
		Do ("wait 0.1");
		while (late && !Label ().StartsWith ("00:4")) Engine.Frame ();
		// In the late case, frames run until the label starts with "00:4", so the countdown ends
		// within the second that follows. The answer still decides the outcome.
		Click (nerd ? "Nerd(Clone)" : Other ());
		Assert.True (GameObject.Find (nerd ? "Ok" : "Fail").renderer.enabled);
		Assert.True (Spawner ().parameters [nerd ? "goOk" : "goFail"]);
		Assert.Equal (1, Get<AudioSource> ("SpawnObject").plays);
		Do ("wait 0.9");
		// Nothing changes at 0.9 s. By 1.1 s a right answer gives level 2, and a wrong one drops
		// lives from 5 to 4.
		Assert.Equal ((5, 1), (GameState.vida, GameState.nivel));
		Do ("wait 0.2");
		Assert.Equal (nerd ? (5, 2) : (4, 1), (GameState.vida, GameState.nivel));
	}

	[Fact]
	public void SecondAnswerChangesNothing () {
		Play ("ToTheNerd");
		Do ("wait 0.1");
		Click ("Nerd(Clone)");
		Click (Other ());
		// A wrong click after the nerd shows no Fail, sets no goFail and plays no second sound.
		Assert.False (GameObject.Find ("Fail").renderer.enabled);
		Assert.False (Spawner ().parameters.ContainsKey ("goFail"));
		Assert.Equal (1, Get<AudioSource> ("SpawnObject").plays);
	}

	[Fact]
	public void TimeShrinksWithWinsInARowAndRunningOutLoses () {
		Play ("ToTheNerd");
		Do ("wait 0.1");
		Click (Other ());
		Do ("wait 1.1", "load ToTheNerd", "wait 0.1");
		// After a loss the countdown starts near 9 s (08:8x or 08:9x). One win makes it near 8 s
		// (07:8x or 07:9x). Letting that run out loses a life between 7.9 s and 8.1 s, and the
		// next load is back near 9 s.
		Assert.Matches ("^08:[89][0-9]$", Label ());
		Click ("Nerd(Clone)");
		Do ("wait 1.1", "load ToTheNerd", "wait 0.1");
		Assert.Matches ("^07:[89][0-9]$", Label ());
		Do ("wait 7.8");
		Assert.Equal (4, GameState.vida);
		Do ("wait 0.2");
		Assert.Equal (3, GameState.vida);
		Do ("load ToTheNerd", "wait 0.1");
		Assert.Matches ("^08:[89][0-9]$", Label ());
	}
}
