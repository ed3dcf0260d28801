// Stand-in for Unity's Camera, Screen, Time, Application, PlayerPrefs, Resources, Random and Debug
// (4.x API). What a device would show, open or do is printed as one line. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Camera : Behaviour {

		public float orthographicSize = 5;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// The active camera tagged MainCamera.
		public static Camera main {
			get {
				GameObject g = GameObject.FindGameObjectWithTag ("MainCamera");
				return g == null ? null : g.GetComponent<Camera> ();
			}
		}

		public static Camera[] allCameras {
			get {
				List<Camera> all = new List<Camera> ();
				foreach (GameObject g in Host.objects)
					if (g.activeInHierarchy && g.GetComponent<Camera> () != null)
						all.Add (g.GetComponent<Camera> ());
				return all.ToArray ();
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (((p.x - c.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width, ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
		}
	}

	public static class Screen {
		public static int width = 720;
		public static int height = 1280;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Time {
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Application {

		public static int targetFrameRate;
		public static string loadedLevelName;

		// At the end of the frame.
		public static void LoadLevel (string name) {
			Host.pendingLevel = name;
		}

		public static void Quit () {
			Console.WriteLine ("quit");
			Host.quit = true;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("url: " + url);
		}
	}

	// Kept for the life of the process.
	public static class PlayerPrefs {

		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static bool HasKey (string key) {
			return ints.ContainsKey (key);
		}

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	// The prefabs are engine assets: each is a blank placeholder named after the path's last part.
	public static class Resources {
		public static Object Load (string path) {
			return new GameObject (path.Substring (path.LastIndexOf ('/') + 1), false);
		}
	}

	public static class Random {

		static System.Random random = new System.Random ();

		// The max is exclusive.
		public static int Range (int min, int max) {
			return max <= min ? min : random.Next (min, max);
		}

		public static float Range (float min, float max) {
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine ("log: " + message);
		}
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
