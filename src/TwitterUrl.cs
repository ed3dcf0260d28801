/*
 * Credits-page link button: while a single touch is over its collider it shows onButtonPressScale,
 * and releasing over it plays the sound from the main camera's CreditsPageSFXPlayer and opens URL
 * through Application.OpenURL.
 */
using UnityEngine;

public class TwitterUrl : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	public string URL;

	private CreditsPageSFXPlayer soundPlayer;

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
				   transform.localScale = onButtonPressScale;				
				
				if (touch.phase == TouchPhase.Stationary) 
				   transform.localScale = onButtonPressScale;					
				
				if (touch.phase == TouchPhase.Ended){ 
				   transform.localScale = onButtonPressScale;
				   soundPlayer = Camera.main.GetComponent<CreditsPageSFXPlayer>();
				   soundPlayer.playButtonSound();
				   Application.OpenURL(URL);
				}	
									
	     	}
			                                      
			// Runs after the in-collider release branch, so the button ends at originalScale even
			// when released on it; the press scale set on release lasts only within this frame.
			if (touch.phase == TouchPhase.Ended) 
				transform.localScale = originalScale;	
		}
	}
}
