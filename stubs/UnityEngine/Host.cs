// Stand-in for Unity's player loop and scene loader, for the host program (example/) and tests:
// scenes are builders registered by name, and each Frame is one frame of 1/60 s.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Host {

		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static bool quit;
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static readonly List<Call> invokes = new List<Call> ();
		static List<Routine> routines = new List<Routine> ();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>> ();
		internal static string pendingLevel;
		static int frames;

		internal class Call {
			public MonoBehaviour target;
			public string method;
			public float due, rate;

			public Call (MonoBehaviour target, string method, float due, float rate) {
				this.target = target;
				this.method = method;
				this.due = due;
				this.rate = rate;
			}
		}

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
			public int frame;

			public Routine (MonoBehaviour owner, IEnumerator body) {
				this.owner = owner;
				this.body = body;
			}
		}

		public static void AddScene (string name, Action build) {
			scenes [name] = build;
		}

		// The current scene's objects go, then the scene's builder runs.
		public static void Load (string name) {
			Clear ();
			Application.loadedLevelName = name;
			Console.WriteLine ("level: " + name);
			scenes [name] ();
		}

		// Everything back as at the start, but the registered scenes and PlayerPrefs.
		public static void Reset () {
			Clear ();
			destroyQueue.Clear ();
			pendingLevel = null;
			quit = false;
			Time.time = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.keys.Clear ();
			Input.acceleration = Vector3.zero;
			Screen.width = 720;
			Screen.height = 1280;
		}

		static void Clear () {
			foreach (GameObject g in objects)
				Remove (g);
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			touching.Clear ();
		}

		/// <summary>
		/// Each frame is 1/60 s scaled by timeScale. FixedUpdate and the physics step run once a
		/// frame with that delta, unlike Unity, which runs them on a fixed timestep that can fire
		/// zero or several times a frame.
		/// </summary>
		public static void Frame () {
			frames++;
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started && Live (b)) {
					b.started = true;
					b.Send ("Start");
				}
			if (Time.deltaTime > 0) {
				Broadcast ("FixedUpdate");
				Step (Time.deltaTime);
			}
			Broadcast ("Update");
			foreach (Call c in invokes.ToArray ()) {
				if (c.due > Time.time || c.target.destroyed || !invokes.Contains (c))
					continue;
				if (c.rate < 0)
					invokes.Remove (c);
				else
					c.due += c.rate;
				c.target.Send (c.method);
			}
			foreach (Routine r in routines.ToArray ()) {
				if (r.frame == frames || r.resumeAt > Time.time)
					continue;
				routines.Remove (r);
				if (!r.owner.destroyed && r.owner.gameObject.activeInHierarchy)
					Resume (r);
			}
			foreach (Object o in destroyQueue.ToArray ()) {
				if (o is GameObject)
					Remove ((GameObject)o);
				else
					o.destroyed = true;
			}
			destroyQueue.Clear ();
			objects.RemoveAll (g => g.destroyed);
			if (pendingLevel != null) {
				string level = pendingLevel;
				pendingLevel = null;
				Load (level);
			}
		}

		// OnApplicationPause goes to every active behaviour, as when the app is sent away or back.
		public static void SendApplicationPause (bool paused) {
			foreach (MonoBehaviour b in Behaviours ())
				if (Live (b))
					b.Send ("OnApplicationPause", paused);
		}

		internal static void Awaken (GameObject g) {
			foreach (GameObject o in objects.ToArray ())
				if (o.activeInHierarchy && (o == g || IsChildOf (o.transform, g.transform)))
					foreach (Component c in o.components.ToArray ()) {
						MonoBehaviour b = c as MonoBehaviour;
						if (b != null && !b.awoken) {
							b.awoken = true;
							b.Send ("Awake");
						}
					}
		}

		internal static void Resume (Routine r) {
			if (!r.body.MoveNext ())
				return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
			r.frame = frames;
			routines.Add (r);
		}

		static bool IsChildOf (Transform t, Transform parent) {
			for (Transform p = t.parent; p != null; p = p.parent)
				if (p == parent)
					return true;
			return false;
		}

		// Behaviours that have started are sent OnDestroy as their object goes.
		static void Remove (GameObject g) {
			foreach (GameObject o in objects)
				if (o == g || IsChildOf (o.transform, g.transform)) {
					o.destroyed = true;
					foreach (Component c in o.components) {
						if (c is MonoBehaviour && ((MonoBehaviour)c).started && !c.destroyed)
							((MonoBehaviour)c).Send ("OnDestroy");
						c.destroyed = true;
					}
				}
			g.destroyed = true;
			invokes.RemoveAll (c => c.target.destroyed);
		}

		static bool Live (MonoBehaviour b) {
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> all = new List<MonoBehaviour> ();
			foreach (GameObject g in objects.ToArray ())
				foreach (Component c in g.components.ToArray ())
					if (c is MonoBehaviour)
						all.Add ((MonoBehaviour)c);
			return all;
		}

		static void Broadcast (string message) {
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && Live (b))
					b.Send (message);
		}

		// Gravity and velocity move the bodies, then colliders that begin to overlap are told so.
		static void Step (float dt) {
			// Unlike Unity, overlapping colliders are never pushed apart. Only the start of an
			// overlap is reported, with no exit or collision messages.
			foreach (GameObject g in objects.ToArray ()) {
				Rigidbody2D body = g.rigidbody2D;
				if (body == null || !g.activeInHierarchy)
					continue;
				if (!body.isKinematic)
					body.velocity += (Physics2D.gravity + body.force / body.mass) * dt;
				body.force = Vector2.zero;
				g.transform.position += (Vector3)(body.velocity * dt);
			}
			List<Collider2D> colliders = Physics2D.Active ();
			HashSet<Tuple<Collider2D, Collider2D>> now = new HashSet<Tuple<Collider2D, Collider2D>> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders [i], b = colliders [j];
					if ((a.attachedRigidbody == null && b.attachedRigidbody == null) || !a.Overlaps (b))
						continue;
					Tuple<Collider2D, Collider2D> pair = Tuple.Create (a, b);
					now.Add (pair);
					if (touching.Contains (pair))
						continue;
					foreach (Component c in a.gameObject.components.ToArray ())
						if (c is MonoBehaviour && !a.destroyed)
							((MonoBehaviour)c).Send ("OnTriggerEnter2D", b);
					foreach (Component c in b.gameObject.components.ToArray ())
						if (c is MonoBehaviour && !b.destroyed)
							((MonoBehaviour)c).Send ("OnTriggerEnter2D", a);
				}
			touching = now;
		}
	}
}
