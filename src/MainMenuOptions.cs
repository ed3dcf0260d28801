using UnityEngine;

public class MainMenuOptions : MonoBehaviour {

	public GameObject  optionsMenu;

	/// <summary>
	/// Index 0 must be the button sound. Start throws on an empty array.
	/// </summary>
	public AudioClip [] audioClipArray;	//to contain all audio that is there in this screen
	private AudioClip buttonSound;

	public void playButtonSound () {
		
		audio.PlayOneShot (buttonSound);
	}

	void Start () {
		buttonSound = audioClipArray [0];
		optionsMenu.SetActive(false);  //details  false as solong as user doesnt press Options Button
	}
	
	// Update is called once per frame
	void Update () {
		
		// Escape (Android back) quits the application from this screen.
		if (Input.GetKey (KeyCode.Escape)) {

			Application.Quit();
		}

		if (Input.touchCount == 1) {
			Touch touch = Input.GetTouch (0);
			
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 tP = new Vector2 (wp.x, wp.y);
			
			//if button was touched
			if (collider2D == Physics2D.OverlapPoint (tP)) {
				
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					
					// Pressed scale is 0.55, against a resting scale of 0.65.
					transform.localScale = new Vector3(0.55f,0.55f,1);
					
				} 
				
				if (Input.GetTouch (0).phase == TouchPhase.Stationary) {
					
					transform.localScale = new Vector3(0.55f,0.55f,1);
					
				} 
				
				if (Input.GetTouch (0).phase == TouchPhase.Ended) {
					
					transform.localScale = new Vector3(0.65f,0.65f,1);
					optionsMenu.SetActive(true);   //If you want to show something, SetActive is REQD !
					playButtonSound ();
				}
			}
			
			
			if (touch.phase == TouchPhase.Ended) {
				transform.localScale = new Vector3(0.65f,0.65f,1);;
			}
		}
			
		
	}
}
