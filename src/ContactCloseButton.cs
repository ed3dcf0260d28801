/*
 * Loads the StartScreen scene when a single touch overlaps this object's collider, first playing
 * the button sound on the main camera's CreditsPageSFXPlayer.
 */
using UnityEngine;

public class ContactCloseButton : MonoBehaviour {
	
	public GameObject helpContainer;
	public MainMenuOptions mainMenuOptions;
	public GameObject OptionsContainer;

	private CreditsPageSFXPlayer soundPlayer;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) {
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			
			// No phase check: the first frame a touch overlaps triggers the load.
			if (collider2D == Physics2D.OverlapPoint (touchPos)) {

				soundPlayer = Camera.main.GetComponent<CreditsPageSFXPlayer>();
				soundPlayer.playButtonSound();
				Application.LoadLevel("StartScreen");
				
			}
			
		}
		
		
		
	}
}
