// A stand-in of the Unity engine (its 4.x API), not the engine: the built-in components. Each keeps
// what it was told, so that the host can show it.
using System.Collections.Generic;

namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour {
		/// <summary>How many times Play was called: the host's record of the sound.</summary>
		public int plays;
		public void Play () { plays++; }
	}

	public class Animator : Behaviour {
		public float speed = 1;
		public string state;
		public float normalizedTime;
		/// <summary>The bools as last set, and each trigger as true once set.</summary>
		public Dictionary<string, bool> parameters = new Dictionary<string, bool> ();

		public void Play (string stateName, int layer, float normalizedTime) {
			state = stateName;
			this.normalizedTime = normalizedTime;
		}
		public void SetBool (string name, bool value) { parameters [name] = value; }
		public void SetTrigger (string name) { parameters [name] = true; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public float emissionRate = 10;
		public void Play () { isPlaying = true; }
	}

	public class GUIText : Behaviour {
		public string text;
	}

	/// <summary>Orthographic, looking along +z from its object's position.</summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public float nearClipPlane = 0.3f;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				GameObject o = GameObject.FindGameObjectWithTag ("MainCamera");
				return o == null ? null : o.GetComponent<Camera> ();
			}
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ViewportToWorldPoint (Vector3 v) {
			Vector3 p = transform.position;
			return new Vector3 (p.x + (v.x * 2 - 1) * halfWidth, p.y + (v.y * 2 - 1) * orthographicSize, p.z + v.z);
		}
		public Vector3 ScreenToWorldPoint (Vector3 s) {
			return ViewportToWorldPoint (new Vector3 (s.x / Screen.width, s.y / Screen.height, s.z));
		}
		public Vector3 WorldToScreenPoint (Vector3 w) {
			Vector3 p = transform.position;
			return new Vector3 (((w.x - p.x) / halfWidth + 1) / 2 * Screen.width, ((w.y - p.y) / orthographicSize + 1) / 2 * Screen.height, w.z - p.z);
		}
		public Ray ScreenPointToRay (Vector3 s) {
			return new Ray (ScreenToWorldPoint (new Vector3 (s.x, s.y, nearClipPlane)), new Vector3 (0, 0, 1));
		}
	}

	/// <summary>A box of size around its object's position, as a BoxCollider2D.</summary>
	public class Collider2D : Component {
		public Vector2 size = new Vector2 (1, 1);
		public bool isTrigger;
		public Bounds bounds { get { return new Bounds (transform.position, size); } }
		public Rigidbody2D attachedRigidbody { get { return rigidbody2D; } }

		internal bool Holds (Vector2 p) {
			Bounds b = bounds;
			return Mathf.Abs (p.x - b.center.x) <= b.extents.x && Mathf.Abs (p.y - b.center.y) <= b.extents.y;
		}
		internal bool Overlaps (Collider2D other) {
			Bounds a = bounds, b = other.bounds;
			return Mathf.Abs (a.center.x - b.center.x) < a.extents.x + b.extents.x && Mathf.Abs (a.center.y - b.center.y) < a.extents.y + b.extents.y;
		}
	}

	/// <summary>No gravity; the frame loop moves the body by its velocity.</summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		/// <summary>The force acts over one 0.02 s physics step on a mass of 1.</summary>
		public void AddForce (Vector2 force) { velocity = velocity + force * 0.02f; }
	}

	/// <summary>A 3D box of size around its object's position; only Physics.Raycast sees it.</summary>
	public class BoxCollider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
	}
}
