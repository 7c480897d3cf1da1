// A stand-in of the Unity engine (its 4.x API), not the engine: the frame loop that the host runs,
// input, physics queries, GUI, scene loading and logging.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>What the host drives: the scenes it builds, the objects alive and one frame at a time.</summary>
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static string pendingLevel;
		static Collider2D pressed, hovered;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)> ();

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void Load (string name) {
			pendingLevel = null;
			foreach (GameObject o in objects.Where (o => !o.kept).ToList ()) {
				Object.Destroy (o);
			}
			pressed = hovered = null;
			touching.Clear ();
			Application.loadedLevelName = name;
			scenes [name] ();
		}

		/// <summary>Start, the mouse messages, Update, bodies, triggers, OnGUI, then a pending LoadLevel.</summary>
		public static void Frame () {
			Input.Poll ();
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started)) {
				if (Live (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
			MouseMessages ();
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started)) {
				if (Live (b)) Call (b, "Update");
			}
			foreach (Rigidbody2D body in Components<Rigidbody2D> ()) {
				body.transform.position = body.transform.position + (Vector3)(body.velocity * Time.deltaTime);
			}
			TriggerMessages ();
			GUI.labels.Clear ();
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started)) {
				if (Live (b)) Call (b, "OnGUI");
			}
			Time.realtimeSinceStartup += Time.deltaTime;
			if (pendingLevel != null) Load (pendingLevel);
		}

		/// <summary>The active collider whose bounds hold the point, the one nearest the camera first.</summary>
		internal static Collider2D ColliderAt (Vector2 point) {
			return Components<Collider2D> ().Where (c => c.Holds (point)).OrderBy (c => c.transform.position.z).FirstOrDefault ();
		}

		internal static List<T> Components<T> () where T : Component {
			return objects.Where (o => o.active).SelectMany (o => o.components.OfType<T> ()).ToList ();
		}

		static List<MonoBehaviour> Behaviours () { return Components<MonoBehaviour> (); }

		static bool Live (MonoBehaviour b) {
			return b.enabled && !b.destroyed && !b.gameObject.destroyed && b.gameObject.active;
		}

		static void MouseMessages () {
			Camera camera = Camera.main;
			Collider2D over = camera == null ? null : ColliderAt (camera.ScreenToWorldPoint (Input.mousePosition));
			if (Input.down) {
				pressed = over;
				if (over != null) Send (over.gameObject, "OnMouseDown");
			}
			if (Input.up && pressed != null) {
				Send (pressed.gameObject, "OnMouseUp");
				pressed = null;
			}
			if (hovered != null && hovered != over) Send (hovered.gameObject, "OnMouseExit");
			if (over != null) Send (over.gameObject, "OnMouseOver");
			hovered = over;
		}

		/// <summary>Enter and exit go to both objects of a pair whose bounds start or stop overlapping,
		/// where one is a trigger and one has a Rigidbody2D.</summary>
		static void TriggerMessages () {
			List<Collider2D> colliders = Components<Collider2D> ();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders [i], b = colliders [j];
					if ((a.isTrigger || b.isTrigger) && (a.attachedRigidbody != null || b.attachedRigidbody != null) && a.Overlaps (b)) {
						now.Add ((a, b));
					}
				}
			}
			foreach ((Collider2D a, Collider2D b) in now.Except (touching).ToList ()) {
				Send (a.gameObject, "OnTriggerEnter2D", b);
				Send (b.gameObject, "OnTriggerEnter2D", a);
			}
			foreach ((Collider2D a, Collider2D b) in touching.Except (now).ToList ()) {
				Send (a.gameObject, "OnTriggerExit2D", b);
				Send (b.gameObject, "OnTriggerExit2D", a);
			}
			touching = now;
		}

		static void Send (GameObject target, string message, params object[] args) {
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour> ().ToList ()) {
				Call (b, message, args);
			}
		}

		/// <summary>Messages reach the scripts' private methods by name, as the engine calls them.</summary>
		static void Call (MonoBehaviour b, string message, params object[] args) {
			MethodInfo method = b.GetType ().GetMethod (message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null) {
				method.Invoke (b, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : args, null);
			}
		}
	}

	public static class Time {
		public static float deltaTime { get { return 1f / 60; } }
		public static float realtimeSinceStartup;
	}

	public enum KeyCode { Mouse0 }

	/// <summary>The host sets mousePosition (screen pixels, origin bottom left) and button (the left
	/// button held); down and up are seen in the frame in which the button changes.</summary>
	public static class Input {
		public static Vector3 mousePosition;
		public static bool button;
		static bool held;
		internal static bool down, up;

		internal static void Poll () {
			down = button && !held;
			up = !button && held;
			held = button;
		}
		public static bool GetKeyDown (KeyCode key) { return key == KeyCode.Mouse0 && down; }
		public static bool GetButtonDown (string name) { return name == "Fire1" && down; }
	}

	public static class Screen {
		public const int width = 800, height = 600;
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel (string name) { Engine.pendingLevel = name; }
		public static void Quit () { Engine.quit = true; }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public static class GUI {
		/// <summary>The labels drawn in the last frame.</summary>
		public static List<string> labels = new List<string> ();
		public static void Label (Rect position, string text, GUIStyle style) { labels.Add (text); }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public static class Physics2D {
		/// <summary>Only the zero direction that the scripts use: the collider whose bounds hold the point.</summary>
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			return new RaycastHit2D { collider = Engine.ColliderAt (origin) };
		}
	}

	public struct RaycastHit {
		public Vector3 point;
		public BoxCollider collider;
	}

	public static class Physics {
		/// <summary>Hits the nearest 3D box collider along the ray, never a Collider2D.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Engine.Components<BoxCollider> ()) {
				float enter = 0, exit = float.MaxValue;
				for (int axis = 0; axis < 3 && enter <= exit; axis++) {
					float o = ray.origin [axis], d = ray.direction [axis];
					float min = box.transform.position [axis] - box.size [axis] / 2, max = min + box.size [axis];
					if (d == 0) {
						if (o < min || o > max) exit = -1;
					} else {
						float t1 = (min - o) / d, t2 = (max - o) / d;
						enter = Math.Max (enter, Math.Min (t1, t2));
						exit = Math.Min (exit, Math.Max (t1, t2));
					}
				}
				if (enter <= exit && enter < nearest) {
					nearest = enter;
					hit.point = ray.origin + ray.direction * enter;
					hit.collider = box;
				}
			}
			return hit.collider != null;
		}
	}
}
