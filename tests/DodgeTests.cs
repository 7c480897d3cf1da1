/*
 * Drives the "test" scene with Host-style commands and checks the player's dodge, its death by the
 * thrown weapon, the counter label and where the nine-second timer leaves GameState.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class DodgeTests {
	static ZonaMuerte Zona () {
		return Get<ZonaMuerte> ("Jugador");
	}

	[Fact]
	public void ClickDodgesDownHoldsAndRisesButNotOnceDead () {
		Play ("test");
		Do ("move 3 3", "click 0 -2", "wait 0.1");
		Assert.Equal (-2.6f, At ("Jugador").y, 3);
		Do ("wait 0.4");
		Assert.Equal (-2.6f, At ("Jugador").y, 3);
		Do ("wait 0.4");
		Assert.Equal (-2f, At ("Jugador").y, 3);
		Do ("wait 0.6");
		Assert.True (Zona ().isDead);
		Do ("click 0 -2", "wait 0.1");
		Assert.Equal (-2f, At ("Jugador").y, 3);
	}

	[Fact]
	public void WeaponPassingTheDodgeIsCounted () {
		Play ("test");
		// After 1 + 24 + 2 frames the weapon is at x 2.4, so the dodge starts before the weapon
		// reaches the player at frame 38.
		Do ("move 3 3", "wait 0.4", "click 0 -2", "wait 1");
		Assert.False (Zona ().isDead);
		Assert.Matches ("^1 07:5[0-9]$", Label ());
	}

	[Fact]
	public void WeaponHitKillsAndTheMouseDrivesTheAnimations () {
		Play ("test");
		// Without a click, the weapon reaches the player at frame 38, well inside these 73 frames.
		Do ("move 3 2", "wait 1.2");
		Assert.True (Zona ().isDead);
		Assert.True (Get<Animator> ("Jugador").parameters ["muerte"]);
		Assert.True (Get<ParticleSystem> ("Jugador").isPlaying);
		Assert.Equal (0, Get<ParticleSystem> ("Jugador").emissionRate);
		Assert.NotNull (GameObject.Find ("Texto"));
		Animator knife = Get<Animator> ("Cuchillo");
		Assert.Equal (("PJ_cargar", 0f), (knife.state, knife.speed));
		Assert.Equal (0.7f, knife.normalizedTime, 3);
		Assert.Equal (1.2f, Get<Animator> ("Tarta").speed, 3);
		Assert.StartsWith ("0 ", Label ());
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void AfterNineSecondsTheTimerWinsIfAliveAndLosesIfDead (bool dodge) {
		Play ("test");
		Do ("move 3 3");
		if (dodge) Do ("wait 0.4", "click 0 -2");
		Do ("wait 8");
		Assert.Equal ("test", Application.loadedLevelName);
		Do ("wait 1.2");
		Assert.Equal (dodge ? (5, 2) : (4, 1), (GameState.vida, GameState.nivel));
	}
}
