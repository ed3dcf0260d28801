/*
 * Scene-change button: while a single touch presses on its collider it shrinks to 0.55 scale, and
 * on release over the collider it returns to 0.65, plays the menu button sound and loads the scene
 * named by LevelName.
 */
using UnityEngine;

public class TouchScript : MonoBehaviour {

	public string LevelName;
	public MainMenuOptions  optionsScript;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount == 1) {		
			Touch touch = Input.GetTouch(0);
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position );
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			if(collider2D == Physics2D.OverlapPoint(touchPos)){
				if (touch.phase == TouchPhase.Began) 
				   transform.localScale = new Vector3 (0.55f, 0.55f, 1.0f);				
				
				if (touch.phase == TouchPhase.Stationary) 
				   transform.localScale = new Vector3 (0.55f, 0.55f, 1.0f);	

				
				if (touch.phase == TouchPhase.Ended){ 
				   transform.localScale = new Vector3 (0.65f, 0.65f, 1.0f);
				   optionsScript.playButtonSound();
				   Application.LoadLevel(LevelName);
				}	
									
	     	}
			                                      
			// Restores the 0.65 scale on any release, including one that ends off the button after
			// pressing on it.
			if (touch.phase == TouchPhase.Ended) 
				transform.localScale = new Vector3 (0.65f, 0.65f, 1.0f);	
		}
	}
}
