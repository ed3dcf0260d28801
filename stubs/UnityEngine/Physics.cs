// Stand-in for Unity's 2D physics (4.x API): Rigidbody2D, Collider2D, BoxCollider2D and Physics2D.
// Bodies move by their velocity, and gravity pulls those that are not kinematic. Every collider
// acts as a trigger. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Rigidbody2D : Component {

		public Vector2 velocity;
		public float angularVelocity;
		public bool isKinematic;
		public float mass = 1;
		internal Vector2 force;

		public void AddForce (Vector2 force) {
			this.force += force;
		}
	}

	public class Collider2D : Behaviour {

		public Rigidbody2D attachedRigidbody { get { return GetComponent<Rigidbody2D> (); } }

		// Half the box's width and height in the world.
		internal virtual Vector2 extents { get { return Vector2.zero; } }

		internal bool Contains (Vector2 p) {
			Vector2 c = transform.position;
			return Math.Abs (p.x - c.x) <= extents.x && Math.Abs (p.y - c.y) <= extents.y;
		}

		internal bool Overlaps (Collider2D other) {
			Vector2 a = transform.position, b = other.transform.position;
			return Math.Abs (a.x - b.x) <= extents.x + other.extents.x && Math.Abs (a.y - b.y) <= extents.y + other.extents.y;
		}
	}

	public class BoxCollider2D : Collider2D {

		public Vector2 size = new Vector2 (1, 1);

		/// <summary>
		/// Unlike Unity's box, this one ignores the transform's rotation, so every overlap here is
		/// axis-aligned.
		/// </summary>
		internal override Vector2 extents {
			get { return new Vector2 (size.x * Math.Abs (transform.localScale.x), size.y * Math.Abs (transform.localScale.y)) / 2; }
		}
	}

	public static class Physics2D {

		public static Vector2 gravity = new Vector2 (0, -9.81f);

		internal static List<Collider2D> Active () {
			List<Collider2D> all = new List<Collider2D> ();
			foreach (GameObject g in Host.objects)
				foreach (Component c in g.components)
					if (c is Collider2D && ((Collider2D)c).enabled && !c.destroyed && g.activeInHierarchy)
						all.Add ((Collider2D)c);
			return all;
		}

		/// <summary>
		/// Gives the first match in object order and takes no layer mask, where Unity also filters
		/// by layer and depth.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point) {
			foreach (Collider2D c in Active ())
				if (c.Contains (point))
					return c;
			return null;
		}

		public static Collider2D[] OverlapCircleAll (Vector2 point, float radius) {
			List<Collider2D> found = new List<Collider2D> ();
			foreach (Collider2D c in Active ()) {
				Vector2 p = c.transform.position;
				float dx = Math.Max (0, Math.Abs (point.x - p.x) - c.extents.x);
				float dy = Math.Max (0, Math.Abs (point.y - p.y) - c.extents.y);
				if (dx * dx + dy * dy <= radius * radius)
					found.Add (c);
			}
			return found.ToArray ();
		}
	}
}
