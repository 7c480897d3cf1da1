/*
 * Tests the run's flow between scenes: boot reaches the main menu, menu clicks start a run or
 * quit, and wins and deaths change level and lives until the last death returns to the menu.
 * GameState and Engine.quit are statics that every test shares, so a test resets what it changes.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class GameTests {
	[Fact]
	public void FirstFrameAfterBootLoadsTheMainMenu () {
		Engine.Load ("Boot");
		Engine.Frame ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuPlaysQuitsOrIgnoresAClick () {
		Do ("load MainMenu", "click 5 4");
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		Assert.False (Engine.quit);
		// Lives are set to -1 first, so the (5, 1) below shows that the play click itself starts a
		// fresh run.
		GameState.vida = -1;
		Do ("click 0 1");
		Assert.Equal ((5, 1), (GameState.vida, GameState.nivel));
		Assert.Contains (Application.loadedLevelName, Levels);
		Do ("load MainMenu", "click 0 -1");
		Assert.True (Engine.quit);
		Engine.quit = false;
	}

	[Fact]
	public void RunRaisesTheLevelTakesLivesAndEndsInTheMenu () {
		Play ("MainMenu");
		GameState.notifyFinishedLevelSuccessfully ();
		Engine.Frame ();
		Assert.Equal ((5, 2), (GameState.vida, GameState.nivel));
		Assert.Contains (Application.loadedLevelName, Levels);
		// Counts 4, 3, 2, 1: each death takes one of the five lives and loads a level, and the
		// fifth death below ends the run.
		foreach (int left in Enumerable.Range (1, 4).Reverse ()) {
			GameState.notifyDied ();
			Engine.Frame ();
			Assert.Equal (left, GameState.vida);
			Assert.Contains (Application.loadedLevelName, Levels);
		}
		GameState.notifyDied ();
		Engine.Frame ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
	}
}
