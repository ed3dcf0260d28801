/*
 * Fades out a splash sprite from StartFadeAfter seconds on and loads StartScreen at startGameAfter
 * seconds, both scheduled by Invoke in Start.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {

	GameObject sprite;

	public float fadeSpeed;
	SpriteRenderer spriteRenderer;
	bool startFading;

	public float StartFadeAfter;

	public float fadeIn = 1;

	public float startGameAfter = 3;

	// Use this for initialization
	void Start () {

		startFading = false;

		spriteRenderer = GetComponent <SpriteRenderer> ();

		Invoke ("SetBool", StartFadeAfter);
		Invoke ("StartNextScene", startGameAfter);
	}
	
	void SetBool () {
		startFading = true;
	}

	void StartNextScene () {
		Application.LoadLevel("StartScreen");
	}

	// Update is called once per frame
	void Update () {
		
		if (startFading == true) {
			// Alpha drops 0.005 × fadeSpeed per frame: fadeSpeed 2 takes fadeIn from 1 to 0 in 100
			// frames.
			fadeIn = fadeIn - 0.005f * fadeSpeed ;
			spriteRenderer.color = new Color (1f, 1f, 1f, fadeIn);
		}



	}
}
