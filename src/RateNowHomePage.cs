/*
 * Sets alreadyRated to 1 in PlayerPrefs and opens the store listing when a single touch is
 * released over this object's collider.
 */
using UnityEngine;

public class RateNowHomePage : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount == 1) {
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			
			if (collider2D == Physics2D.OverlapPoint (touchPos) && Input.GetTouch (0).phase == TouchPhase.Ended) {
				PlayerPrefs.SetInt("alreadyRated",1);
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jumpgame&hl=en");
			}
			
		}

	}
}
