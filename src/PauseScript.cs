using UnityEngine;

/// <summary>
/// Pauses by setting Time.timeScale to 0 from the pause button, Escape, or the app being
/// backgrounded. Only the play and home buttons set it back to 1.
/// </summary>
public class PauseScript : MonoBehaviour {

	public GameObject pauseUI;
	public Collider2D pauseCollider;
	public Collider2D playCollider;
	public Collider2D homeCollider;
	
	public bool gamePaused;			//keeps track of whether the game has been paused or not
	
	public Camera UICamera;
	
	// Use this for initialization
	void Start () {
		
		pauseUI.SetActive (false);
		gamePaused = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.touchCount == 1) {	//if one finger is touching the screen
			
			// The pause button is tested in main-camera space, play and home in UICamera space, so
			// each collider must sit under its own camera.
			Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPos = new Vector2 (wp.x, wp.y);
			
			Vector3 wpUI = UICamera.ScreenToWorldPoint (Input.GetTouch (0).position);  //buttons are on a different Camera as GUIText cant hold button colliders
			Vector2 touchPosUI = new Vector2 (wpUI.x, wpUI.y);
			
			//Pause the game by pressing the pause button
			if (pauseCollider == Physics2D.OverlapPoint (touchPos)) {
				
				Time.timeScale = 0;
				gamePaused = true;
				pauseUI.SetActive (true);
			}
			
			
			//Unpause the game by pressing the play button
			if (playCollider == Physics2D.OverlapPoint (touchPosUI)) {
				Time.timeScale = 1;
				gamePaused = false;
				pauseUI.SetActive (false);
			}
			
			//Check whether the game has been paused
			if (gamePaused == true) {
				//If the game has been pause, check whether the pause home has been pressed or not
				
				if (homeCollider == Physics2D.OverlapPoint (touchPosUI)) {
					// timeScale is global and survives a scene load. Without this reset,
					// StartScreen would open frozen.
					Time.timeScale = 1;
					Application.LoadLevel("StartScreen");	//Load the start screen by pressing the home button
				}
				
			}
			
			
		}
		
		if (Input.GetKey (KeyCode.Escape)) {
			Time.timeScale = 0;
			gamePaused = true;
			pauseUI.SetActive (true);
		}
		
		
	}

	/// <summary>
	/// Backgrounding pauses. Returning does not resume; the player must press play.
	/// </summary>
	void OnApplicationPause (bool paused) {
		if (paused) {
		
			Time.timeScale = 0;
			gamePaused = true;
			pauseUI.SetActive (true);

		}
	}


}
