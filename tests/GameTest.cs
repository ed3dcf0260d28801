using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine and empty PlayerPrefs, with the example's scenes, and
/// reads what the stand-in printed.
/// </summary>
public abstract class GameTest : IDisposable {

	StringWriter output = new StringWriter ();
	TextWriter console = Console.Out;

	static GameTest () {
		Scenes.Register ();
	}

	protected GameTest () {
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	public void Dispose () {
		Console.SetOut (console);
	}

	protected string Printed { get { return output.ToString (); } }

	protected static void Load (string scene) {
		Host.Load (scene);
		Host.Frame ();
	}

	protected static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static TapToJump Player { get { return Get<TapToJump> ("Player"); } }

	// A level piece's script, on an object with a collider, sprite and animator as a piece holds it.
	protected static T Piece<T> (string name, float x, float y) where T : Component, new() {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		g.AddComponent<BoxCollider2D> ();
		g.AddComponent<SpriteRenderer> ();
		g.AddComponent<Animator> ();
		return g.AddComponent<T> ();
	}

	// A piece that moves: with a kinematic body.
	protected static T Moving<T> (string name, float x, float y) where T : Component, new() {
		T piece = Piece<T> (name, x, y);
		piece.gameObject.AddComponent<Rigidbody2D> ().isKinematic = true;
		return piece;
	}

	// The same piece under the falling player.
	protected static T Under<T> (string name) where T : Component, new() {
		Player.rigidbody2D.velocity = new Vector2 (0, -1);
		return Piece<T> (name, 0, Player.transform.position.y);
	}
}
