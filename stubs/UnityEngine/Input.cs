// Stand-in for Unity's touch screen, keyboard and accelerometer input (4.x API). The host sets
// touches, keys (held, by lower-case name) and acceleration; as on a phone, a touch is also the mouse.
using System.Collections.Generic;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {

		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<string> keys = new HashSet<string> ();
		public static Vector3 acceleration;

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches [index];
		}

		public static bool GetKey (string name) {
			return keys.Contains (name);
		}

		public static bool GetKey (KeyCode key) {
			return GetKey (key.ToString ().ToLowerInvariant ());
		}

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && touchCount > 0 && touches [0].phase == TouchPhase.Began;
		}

		public static Vector3 mousePosition { get { return touchCount > 0 ? (Vector3)touches [0].position : Vector3.zero; } }
	}
}
