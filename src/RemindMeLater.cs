/*
 * Works as the remind-me-later button: a single touch on its collider shows the pressed scale,
 * with FinalScoreDisplay's button sound at touch-down, and a release over it only reactivates
 * FinalScoreDisplay's GUI and hides RateItContainer, writing no PlayerPrefs flag.
 */
using UnityEngine;

public class RemindMeLater : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	
	private FinalScoreDisplay finalScoreDisplay;
	
	public GameObject RateItContainer;
	
	// Use this for initialization
	void Start () {
		finalScoreDisplay = Camera.main.GetComponent<FinalScoreDisplay>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) {
			
			Touch touch = Input.GetTouch (0);
			
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 tP = new Vector2 (wp.x, wp.y);
			
			
			if (collider2D == Physics2D.OverlapPoint (tP)) {
				
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					
					transform.localScale = onButtonPressScale;
					finalScoreDisplay = Camera.main.GetComponent<FinalScoreDisplay>();
					finalScoreDisplay.playButtonSound();
				} 
				
				if (Input.GetTouch (0).phase == TouchPhase.Stationary) {
					
					transform.localScale = onButtonPressScale;
					
					
				} 
				
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {
					
					transform.localScale = onButtonPressScale;
					finalScoreDisplay.ActivateGUI();
					RateItContainer.SetActive(false);
				
				}
			}
			
			
			
			
			// After a release anywhere, the button goes back to originalScale; this runs after the
			// Ended branch, so that branch's pressed scale is overwritten.
			if (touch.phase == TouchPhase.Ended) {
				transform.localScale = originalScale;
			}
			
		}
		
	}
}
