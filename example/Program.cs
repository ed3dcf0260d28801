using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The host's part: loads the scenes and feeds touches, keys and tilt, one command a line on
/// standard input, until the input ends or the game quits. The engine stand-in prints what a device
/// would show or play.
/// </summary>
public static class Program {

	public static void Main () {
		Scenes.Register ();
		Host.Load ("SplashScreen");
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Command (line);
	}

	public static void Command (string line) {
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words [0]) {
		case "tap":
			if (words.Length == 3)
				Tap (new Vector2 (Number (words [1]), Number (words [2])));
			else
				Tap (words [1]);
			break;
		case "key":
			Key (words [1], words.Length > 2 ? Number (words [2]) : 0);
			break;
		case "tilt":
			Input.acceleration = new Vector3 (Number (words [1]), 0, 0);
			break;
		case "background":
			Host.SendApplicationPause (true);
			Host.SendApplicationPause (false);
			break;
		case "wait":
			Wait (Number (words [1]));
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static float Number (string word) {
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	public static void Wait (float seconds) {
		for (int i = 0; i < Math.Round (seconds * 60) && !Host.quit; i++)
			Host.Frame ();
	}

	// A touch that begins on one frame and ends on the next.
	public static void Tap (Vector2 point) {
		Press (point, TouchPhase.Began);
		Press (point, TouchPhase.Ended);
		Input.touches = new Touch[0];
	}

	public static void Press (Vector2 point, TouchPhase phase) {
		Input.touches = new[] { new Touch { position = point, phase = phase } };
		Host.Frame ();
	}

	// At the screen point where the named object is seen by the camera whose view holds it.
	public static void Tap (string name) {
		Vector2? point = ScreenPoint (name);
		if (point == null)
			Console.WriteLine ("no " + name + " on screen");
		else
			Tap (point.Value);
	}

	public static Vector2? ScreenPoint (string name) {
		GameObject target = GameObject.Find (name);
		if (target == null)
			return null;
		foreach (Camera camera in Camera.allCameras) {
			Vector3 p = camera.WorldToScreenPoint (target.transform.position);
			if (p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height)
				return p;
		}
		return null;
	}

	public static void Key (string name, float seconds) {
		Input.keys.Add (name.ToLowerInvariant ());
		Host.Frame ();
		Wait (seconds - 1 / 60f);
		Input.keys.Remove (name.ToLowerInvariant ());
	}

	static void Show () {
		Console.WriteLine ("scene: " + Application.loadedLevelName);
		foreach (GameObject g in Host.objects) {
			if (!g.activeInHierarchy)
				continue;
			string line = "  " + g.name + " " + g.transform.position;
			GUIText text = g.GetComponent<GUIText> ();
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer> ();
			if (text != null)
				line += " \"" + text.text + "\"" + (text.enabled ? "" : " hidden");
			if (sprite != null && !sprite.enabled)
				line += " hidden";
			Console.WriteLine (line);
		}
	}
}
