using UnityEngine;

/// <summary>
/// Scene-loading button. It shrinks while touched and loads LevelName when the touch ends over it.
/// Only exactly one touch is handled.
/// </summary>
public class ButtonScript : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;

	public string LevelName;
	
	private FinalScoreDisplay finalScoreDisplay;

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

					finalScoreDisplay = Camera.main.GetComponent<FinalScoreDisplay>();
					finalScoreDisplay.playButtonSound();
					transform.localScale = onButtonPressScale;
					
				} 
				
				if (Input.GetTouch (0).phase == TouchPhase.Stationary) {
					
					transform.localScale = onButtonPressScale;
					
				} 
				
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {

					transform.localScale = onButtonPressScale;
					// The scale reset below still runs in this same frame after the load is
					// requested.
					Application.LoadLevel(LevelName);
				}
			}
			
			//when the touch ends, restore the original scale of button
			
			
			if (touch.phase == TouchPhase.Ended) {
				// Also runs when the finger ends off the button, so dragging away still restores
				// the scale.
				transform.localScale = originalScale;
			}
			
		}
		
	}
}
