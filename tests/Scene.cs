using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as the game does: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Drives the host as a player types.</summary>
public static class Scene {
	public static readonly string[] Levels = { "putinifu", "Mondrian", "test", "ToTheNerd", "Stupid_Button" };

	public static void Do (params string[] commands) {
		foreach (string command in commands) Host.Do (command);
	}

	/// <summary>A run of five lives at level 1, in the given level.</summary>
	public static void Play (string scene) {
		GameState.startPlaying ();
		Host.Do ("load " + scene);
	}

	public static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static Vector3 At (string name) {
		return GameObject.Find (name).transform.position;
	}

	public static string Label () {
		return string.Join (" ", GUI.labels);
	}
}
