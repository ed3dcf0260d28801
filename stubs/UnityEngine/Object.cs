// Stand-in for Unity's UnityEngine (4.x API): Object, GameObject, Component, Transform, Behaviour
// and MonoBehaviour, as far as the game's scripts call them. Not Unity's code.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

// Unity's UI types are not used; the namespace exists for the scripts' `using` lines.
namespace UnityEngine.UI {
	internal static class Namespace { }
}

namespace UnityEngine {

	public class Object {

		public string name { get; set; }
		internal bool destroyed;

		static bool IsNull (Object o) {
			return ReferenceEquals (o, null) || o.destroyed;
		}

		// A destroyed object counts as null, as in Unity.
		public static implicit operator bool (Object o) {
			return !IsNull (o);
		}

		public static bool operator == (Object a, Object b) {
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Object && this == (Object)other;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object obj) {
			Host.destroyQueue.Add (obj);
		}

		// A copy of a GameObject, with copies of its components, in the current scene.
		public static Object Instantiate (Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform)
					continue;
				// This is a shallow copy: reference fields, such as an Animator's flags, are
				// shared with the original. A MonoBehaviour copied from one that was already
				// awoken or started keeps those flags, so the copy gets no Awake or Start, and
				// children are not copied. Unity's Instantiate copies the whole hierarchy and
				// calls Awake on the copy.
				Component clone = (Component)c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.Attach (clone);
			}
			copy.SetActive (source.activeSelf);
			return copy;
		}
	}

	public class GameObject : Object {

		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		bool active = true;
		Transform ownTransform;

		public GameObject (string name) : this (name, true) {
		}

		// A prefab (inScene false) is kept outside the scene until it is instantiated.
		internal GameObject (string name, bool inScene) {
			this.name = name;
			ownTransform = new Transform ();
			ownTransform.gameObject = this;
			components.Add (ownTransform);
			if (inScene)
				Host.objects.Add (this);
		}

		public Transform transform { get { return ownTransform; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Host.Awaken (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			Attach (c);
			return c;
		}

		internal void Attach (Component c) {
			components.Add (c);
			if (activeInHierarchy)
				Host.Awaken (this);
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T && !c.destroyed)
					return (T)c;
			return null;
		}

		public static GameObject Find (string name) {
			foreach (GameObject g in Host.objects)
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that no object has gives null here, while Unity throws for a tag that is not
			// defined in its tag list.
			foreach (GameObject g in Host.objects)
				if (g.tag == tag && g.activeInHierarchy)
					return g;
			return null;
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
	}

	// No rotation: a child keeps its offset from its parent.
	public class Transform : Component {

		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				parentTransform = value;
				position = p;
			}
		}

		public Vector3 position {
			// The parent's scale does not scale the offset, unlike Unity, where a child's world
			// position also follows its parent's scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public void Translate (Vector3 translation) {
			position += translation;
		}

		public void Translate (float x, float y, float z) {
			Translate (new Vector3 (x, y, z));
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Host.invokes.Add (new Host.Call (this, methodName, Time.time + time, -1));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Host.invokes.Add (new Host.Call (this, methodName, Time.time + time, repeatRate));
		}

		public void CancelInvoke () {
			Host.invokes.RemoveAll (c => c.target == this);
		}

		// Runs to the first yield at once; `yield return null` waits a frame, WaitForSeconds scaled time.
		public void StartCoroutine (IEnumerator routine) {
			Host.Resume (new Host.Routine (this, routine));
		}

		// Messages and invokes reach private methods, as in Unity.
		internal void Send (string methodName, params object[] args) {
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters ().Length == args.Length) {
				try {
					m.Invoke (this, args);
				} catch (TargetInvocationException e) {
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				}
			}
		}
	}
}
