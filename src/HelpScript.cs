using UnityEngine;

/// <summary>
/// Press-scale button with a fixed CreditsPage target and the sound taken from MainMenuOptions.
/// </summary>
public class HelpScript : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;

	public MainMenuOptions mainMenuOptions;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) {
			
			Touch touch = Input.GetTouch (0);
			
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 tP = new Vector2 (wp.x, wp.y);
			
			//if button was touched
			if (collider2D == Physics2D.OverlapPoint (tP)) {
				
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					
					mainMenuOptions.playButtonSound();
					transform.localScale = onButtonPressScale;
					
				} 
				
				if (Input.GetTouch (0).phase == TouchPhase.Stationary) {
					
					transform.localScale = onButtonPressScale;
					
				} 
				
				// Leaves the scale alone here. The Ended check below restores it in the same
				// frame.
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {
					
					Application.LoadLevel("CreditsPage");
					
				}
			}
			
			//when the touch ends, restore the original scale of button
			
			
			if (touch.phase == TouchPhase.Ended) {
				transform.localScale = originalScale;
			}
			
		}
		
	}
}
