// A stand-in of the Unity engine (its 4.x API), not the engine: objects, components and scripts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>False for null and for a destroyed object, as `if (!gos)` tests.</summary>
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Here the object is destroyed at once, unlike Unity, which destroys it at the end of the
		/// frame.
		/// </summary>
		public static void Destroy (Object o) {
			o.destroyed = true;
			Component c = o as Component;
			if (c != null) {
				c.gameObject.components.Remove (c);
			} else {
				Engine.objects.Remove ((GameObject)o);
			}
		}

		/// <summary>Keeps the object, or the component's object, through Application.LoadLevel.</summary>
		public static void DontDestroyOnLoad (Object o) {
			Component c = o as Component;
			(c != null ? c.gameObject : (GameObject)o).kept = true;
		}

		/// <summary>An active copy of the original's object and its components with their field values,
		/// named "NAME(Clone)"; returns the copy of what was passed.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component c = original as Component;
			GameObject source = c != null ? c.gameObject : (GameObject)original;
			// Here the copy is always active, and its fields keep pointing at the original's
			// targets; Unity gives an inactive copy of an inactive original and points references
			// within the object at the copies.
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component part in source.components) {
				if (!(part is Transform)) {
					copy.components.Add (part.CopyTo (copy));
				}
			}
			return c == null ? (Object)copy : copy.components [source.components.IndexOf (c)];
		}
	}

	public sealed class GameObject : Object {
		/// <summary>
		/// Any string is taken here, unlike Unity, which throws on a tag that is not defined in the
		/// project.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, kept;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			// Awake and OnEnable are not called here, unlike Unity's AddComponent.
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		public Component GetComponent (System.Type type) { return components.FirstOrDefault (type.IsInstanceOfType); }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		/// <summary>Find and FindGameObjectWithTag see active objects only.</summary>
		public static GameObject Find (string name) { return Engine.objects.FirstOrDefault (o => o.active && o.name == name); }
		public static GameObject FindGameObjectWithTag (string tag) { return Engine.objects.FirstOrDefault (o => o.active && o.tag == tag); }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public Component GetComponent (System.Type type) { return gameObject.GetComponent (type); }

		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		internal virtual Component CopyTo (GameObject owner) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	/// <summary>No parenting: localPosition is position.</summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class Behaviour : Component {
		/// <summary>A disabled behaviour gets no Start, Update or OnGUI.</summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		internal override Component CopyTo (GameObject owner) {
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo (owner);
			copy.started = false;
			return copy;
		}
	}
}
