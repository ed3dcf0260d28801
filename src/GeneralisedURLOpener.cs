using UnityEngine;

public class GeneralisedURLOpener : MonoBehaviour {

	public string URL;


	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount == 1) {
			
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			
			// Opened once, when the touch is released over the button.
			if (collider2D == Physics2D.OverlapPoint (touchPos) && Input.GetTouch (0).phase == TouchPhase.Ended) {
				
				Application.OpenURL(URL);
				
			}
			
		}

		// Escape is also the Android back key.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel("StartScreen");			
		}


	}
}
