/*
 * Each frame with exactly one finger down, hides the options menu when that touch lies on this
 * object's collider, playing the button sound through MainMenuOptions first.
 */
using UnityEngine;

public class CloseButtonScript : MonoBehaviour {
	
	public GameObject optionsMenu;
	public MainMenuOptions optionsScript;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) {
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			
			if (collider2D == Physics2D.OverlapPoint (touchPos)) {
				

				optionsScript.playButtonSound();

				optionsMenu.SetActive(false);
				
				
			}
			
		}
		
		
		
	}
}
