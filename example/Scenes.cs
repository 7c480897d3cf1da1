// The scenes that the Unity engine would load for this game, built in code: each creates the objects
// that its scripts look up or link, adds the scripts and sets their fields as the scene would.
using UnityEngine;

/// <summary>
/// Engine.Load finds a scene by these keys, and Host's load command lists them; since the indexer
/// assigns, registering a name again replaces its builder, and loading a name that is not here
/// throws KeyNotFoundException.
/// </summary>
public static class Scenes {
	public static void Register () {
		Engine.scenes ["Boot"] = Boot;
		Engine.scenes ["MainMenu"] = MainMenu;
		Engine.scenes ["putinifu"] = Putinifu;
		Engine.scenes ["Mondrian"] = Mondrian;
		Engine.scenes ["test"] = Test;
		Engine.scenes ["ToTheNerd"] = ToTheNerd;
		Engine.scenes ["Stupid_Button"] = StupidButton;
	}

	static void Boot () {
		Make ("GameState", 0, 0).AddComponent<GameState> ();
	}

	static void MainMenu () {
		MainCamera ();
		Make ("MainMenu", 0, 0).AddComponent<MainMenu> ();
		// Both boxes are 3 by 1 and solid: Play spans y 0.5 to 1.5 and Quit spans y -1.5 to -0.5,
		// so a point at y 0 lies in neither.
		Box (Make ("Play", 0, 1), 3, 1);
		Box (Make ("Quit", 0, -1), 3, 1);
	}

	static void Putinifu () {
		MainCamera ();
		// Further from the camera than the face, so that a drag can start anywhere.
		GameObject fondo = Make ("Fondo", 0, 0, 1);
		// At 13.4 by 10 it just covers the 13.33 by 10 that the camera shows, so a press anywhere
		// on screen finds a collider; where the face overlaps it, ColliderAt picks the face at z 0
		// before this at z 1.
		Box (fondo, 13.4f, 10);
		PulsarTeclaMouse tecla = fondo.AddComponent<PulsarTeclaMouse> ();
		GameObject cara = Sprite ("Cara", 0, 0);
		Box (cara, 3, 3);
		cara.AddComponent<Rigidbody2D> ();
		cara.AddComponent<CaraBehaviour> ().MouseTecla = tecla;
		cara.AddComponent<DesplazarBoca> ().MouseTecla = tecla;
		anim_boca boca = Make ("Boca", 0, 0).AddComponent<anim_boca> ();
		boca.bocaAbierta = Sprite ("BocaAbierta", 0, -0.8f, -1);
		boca.bocaCerrada = Sprite ("BocaCerrada", 0, -0.8f, -1);
		boca.bocaCerrada.renderer.enabled = false;
		boca.musica = Make ("Musica", 0, 0);
		boca.musica.AddComponent<AudioSource> ();
		boca.MouseTecla = tecla;
		GameObject mano = Sprite ("Mano", 0, 0, -2);
		// Only the renderer hides the hand; the object stays active, so FindGameObjectWithTag
		// still finds it by this tag.
		mano.tag = "mano";
		mano.renderer.enabled = false;
		GameObject reloj = Make ("Timer", 0, 0);
		reloj.AddComponent<AudioSource> ();
		reloj.AddComponent<timer> ().MouseTecla = tecla;
	}

	static void Mondrian () {
		MainCamera ();
		GameObject ball = Sprite ("Yellow", 0, -3);
		Box (ball, 1, 1);
		ball.AddComponent<AudioSource> ();
		ball.AddComponent<mondrianC> ();
		for (int i = 1; i <= 3; i++) {
			// The exits sit at x -4.45, 0 and 4.45 and are 4.4 wide, so neighbours are 0.05 apart
			// and the strict test in Overlaps finds no overlap between them; each is a trigger
			// with a Rigidbody2D, so the ball pairs with them even without a body of its own.
			GameObject exit = Sprite ("exit" + i, (i - 2) * 4.45f, 4.5f);
			Box (exit, 4.4f, 1, true);
			exit.AddComponent<Rigidbody2D> ();
		}
	}

	static void Test () {
		MainCamera ();
		AnimateFollowingMouse follow = Make ("Seguir", 0, 0).AddComponent<AnimateFollowingMouse> ();
		follow.animatorCuchillo = Sprite ("Cuchillo", -4, 2).AddComponent<Animator> ();
		follow.animatorCake = Sprite ("Tarta", 4, 2).AddComponent<Animator> ();
		follow.enabled = false;
		// Thrown at the player as its animation would move it, at a height that a dodge clears.
		GameObject arma = Sprite ("Arma", 6, -1.2f);
		Collider2D weapon = Box (arma, 1, 0.4f);
		// At 8 units a second from x 6, the weapon overlaps the player once x is below 1 (half
		// widths 0.5 + 0.5), which is frame 38 at 1/60 s; its y band of -1.4 to -1.0 meets the
		// player's -3 to -1, but not the -3.6 to -1.6 of a player at -2.6.
		arma.AddComponent<Rigidbody2D> ().velocity = new Vector2 (-8, 0);
		GameObject texto = Make ("Texto", 0, 3);
		texto.SetActive (false);
		GameObject jugador = Sprite ("Jugador", 0, -2);
		Box (jugador, 1, 2, true);
		ZonaMuerte zona = jugador.AddComponent<ZonaMuerte> ();
		zona.animator = jugador.AddComponent<Animator> ();
		zona.particles = jugador.AddComponent<ParticleSystem> ();
		zona.weapon = weapon;
		zona.text = texto;
		zona.animateFollowingMouse = follow;
		jugador.AddComponent<DodgeBehaviour> ().zonaMuerte = zona;
		GameObject zone = Make ("Contador", -3, -2);
		// The zone spans x -3.5 to -2.5, so the weapon enters it once x is below -2, at frame 61;
		// neither this zone nor the player has a Rigidbody2D, so only pairs with the weapon's body
		// get trigger messages.
		Box (zone, 1, 2, true);
		DodgeCounter counter = zone.AddComponent<DodgeCounter> ();
		counter.weapon = weapon;
		counter.zonaMuerte = zona;
		Make ("Timer", 0, 0).AddComponent<Timer> ().zonaMuerte = zona;
	}

	static void ToTheNerd () {
		MainCamera ();
		GameObject spawn = Make ("SpawnObject", 0, 0);
		spawn.AddComponent<Animator> ();
		spawn.AddComponent<AudioSource> ();
		spawner s = spawn.AddComponent<spawner> ();
		// These prefabs are inactive, so Engine.Components skips them along with their scripts,
		// colliders and bodies; the copies that Instantiate makes are active.
		s.nerdPrefab = Prefab<onMouseClickNerd> ("Nerd");
		s.noNerdPrefab = Prefab<onMouseClickNoNerd> ("NoNerd");
		s.noNerd2Prefab = Prefab<onMouseClickNoNerd> ("NoNerd2");
		s.fist = Sprite ("Fist", 0, -3);
		s.fistAnimationLength = 0.5f;
		GameObject ok = Sprite ("Ok", 0, -1), fail = Sprite ("Fail", 0, -1);
		ok.tag = "ok_object";
		fail.tag = "fail_object";
		ok.renderer.enabled = fail.renderer.enabled = false;
	}

	/// <summary>Kept out of the scene, as a prefab: inactive until spawner instantiates it.</summary>
	static Transform Prefab<T> (string name) where T : MonoBehaviour, new() {
		GameObject o = Sprite (name, 0, 0);
		Box (o, 2, 2);
		o.AddComponent<T> ();
		o.SetActive (false);
		return o.transform;
	}

	static void StupidButton () {
		MainCamera ();
		// Nearer the camera than the hand, so that a click reaches it.
		GameObject boton = Sprite ("Boton", 0, -2.5f, -1);
		Box (boton, 2, 1, true);
		boton.AddComponent<AudioSource> ();
		boton.AddComponent<Animator> ();
		WhenCollisionPressButton press = boton.AddComponent<WhenCollisionPressButton> ();
		press.animatorWithIsPressedBool = boton;
		GameObject pulsando = Make ("Pulsando", 0, -2.5f);
		pulsando.AddComponent<Animator> ();
		boton.AddComponent<onClick> ().pressMouse = pulsando.AddComponent<pressingButton> ();
		Make ("Timer", 0, 0).AddComponent<Timer2> ().pressingButton = press;
		GameObject mano = Sprite ("Mano", -4, -1);
		Box (mano, 1, 1);
		mano.AddComponent<Rigidbody2D> ();
		mano.AddComponent<HandBehaviour> ();
	}

	public static GameObject Make (string name, float x, float y, float z = 0) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, z);
		return o;
	}

	static GameObject Sprite (string name, float x, float y, float z = 0) {
		GameObject o = Make (name, x, y, z);
		o.AddComponent<SpriteRenderer> ();
		return o;
	}

	public static Collider2D Box (GameObject o, float width, float height, bool trigger = false) {
		// The collider is always a 2D box, so Physics.Raycast, which only sees BoxCollider, never
		// hits it; mouse messages and Physics2D.Raycast do.
		Collider2D box = o.AddComponent<Collider2D> ();
		box.size = new Vector2 (width, height);
		box.isTrigger = trigger;
		return box;
	}

	public static void MainCamera () {
		// Camera.main finds this object by its tag; at orthographic size 5 and 800 by 600 it shows
		// x -6.67 to 6.67 and y -5 to 5, so Host turns the world point (0, -2) into screen (400,
		// 180).
		GameObject o = Make ("Main Camera", 0, 0, -10);
		o.tag = "MainCamera";
		o.AddComponent<Camera> ();
	}
}
