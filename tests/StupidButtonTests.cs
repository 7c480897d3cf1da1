/*
 * Tests the Stupid_Button level. A hand eases toward the cursor, and the level is won when the
 * button is left alone through a three-second countdown. The hand pressing the button freezes the
 * countdown and later costs a life. Moving the hand off releases the button, and a click starts a
 * separate pressing animation.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class StupidButtonTests {
	static bool Pressed () {
		return Get<Animator> ("Boton").parameters ["isPressed"];
	}

	/// <summary>The cursor on the button until the hand reaches it, within the countdown.</summary>
	static void PressWithTheHand () {
		Play ("Stupid_Button");
		Do ("move 0 -2.5");
		// Steps at most 85 frames, stopping once the button's change flag is set.
		for (int frame = 0; frame < 85 && !Get<WhenCollisionPressButton> ("Boton").change; frame++) Engine.Frame ();
		Assert.True (Pressed ());
	}

	[Fact]
	public void HandEasesTowardTheCursor () {
		Play ("Stupid_Button");
		Do ("move 4 2", "wait 1");
		// Each frame closes 1/60 of the gap, so after 60 frames (59/60)^60, about 0.364, of it
		// remains. From the start at (-4, -1) the hand reaches about (1.09, 0.91).
		float left = Mathf.Pow (59 / 60f, 60);
		Assert.Equal (4 - 8 * left, At ("Mano").x, 0.01);
		Assert.Equal (2 - 3 * left, At ("Mano").y, 0.01);
	}

	[Fact]
	public void CountdownOfThreeSecondsWinsWhenTheButtonIsLeftAlone () {
		Play ("Stupid_Button");
		Do ("move -4 3");
		Assert.Matches ("^02:9[0-9]$", Label ());
		// At 2.9 s the level is still loaded. By 3.1 s it is level 2.
		Do ("wait 2.9");
		Assert.Equal ("Stupid_Button", Application.loadedLevelName);
		Do ("wait 0.2");
		Assert.Equal (2, GameState.nivel);
	}

	[Fact]
	public void HandOnTheButtonStopsTheCountdownAndLoses () {
		PressWithTheHand ();
		Assert.Equal (1, Get<AudioSource> ("Boton").plays);
		string countdown = Label ();
		Do ("wait 3.4");
		// For 3.4 s after the press, the label stays frozen and lives stay at 5. By 3.6 s a life
		// is lost.
		Assert.Equal ((5, countdown), (GameState.vida, Label ()));
		Do ("wait 0.2");
		Assert.Equal (4, GameState.vida);
	}

	[Fact]
	public void HandLeavingTheButtonReleasesIt () {
		PressWithTheHand ();
		Do ("move -4 -1", "wait 1");
		Assert.False (Pressed ());
		// The release plays the button's sound a second time.
		Assert.Equal (2, Get<AudioSource> ("Boton").plays);
	}

	[Fact]
	public void ClickOnTheButtonTriggersThePressingAnimation () {
		Play ("Stupid_Button");
		Do ("click 0 -2.5");
		Assert.True (Get<Animator> ("Pulsando").parameters ["Animation"]);
	}
}
