/*
 * Drives the sound-effects toggle button. Start sets the Animator's musicOn/musicOff flags from
 * the stored "sfx" preference, creating it as 1 if it is missing. Each single tap that ends on the
 * button's collider flips the preference and the flags. After each flip it calls the referenced
 * SFXAdjustmentScript so the AudioSource volume follows the new value. When a touch begins on the
 * button, it plays the menu button sound through MainMenuOptions.
 */
using UnityEngine;

public class SFXControllerScript : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	public SFXAdjustmentScript adjustSFXScript;
	public MainMenuOptions mainMenuOptionsScript;

	// Use this for initialization
	void Start () {
    
	if(PlayerPrefs.HasKey("sfx")){
			int iSFX= PlayerPrefs.GetInt("sfx");
			Animator controlSFX = GetComponent<Animator>();
		    
			if(iSFX == 1){
			    controlSFX.SetBool("musicOn", true);
				controlSFX.SetBool("musicOff", false);
			} 

	 	   if(iSFX == 0){
				controlSFX.SetBool("musicOn", false);
				controlSFX.SetBool("musicOff", true);
			} 

		                                                            
		} 

		if(!PlayerPrefs.HasKey("sfx")){
			PlayerPrefs.SetInt("sfx",1);	
			adjustSFXScript.adjustSFX();
			Animator controlSFX = GetComponent<Animator>();
		    controlSFX.SetBool("musicOn", true);
			controlSFX.SetBool("musicOff", false);			
			Debug.Log("playerprefs not set in sfx");
		}


	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount == 1) {		
			Touch touch = Input.GetTouch(0);
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position );
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			// Compares the collider found at the touch's world point with this object's own
			// collider, so only touches on this button go further.
			if(collider2D == Physics2D.OverlapPoint(touchPos)){

				if (touch.phase == TouchPhase.Began) {
					mainMenuOptionsScript.playButtonSound();
				}			
				
				if (touch.phase == TouchPhase.Ended){ 
				   transform.localScale = onButtonPressScale;
					
					Animator controlSFX = GetComponent<Animator>();
				
				   if(PlayerPrefs.HasKey("sfx")){
						// The value is read once before any write, so the second test still sees
						// the old value: a stored 1 becomes 0, and the iSFX == 0 branch is
						// skipped, giving exactly one flip per tap.
						int iSFX= PlayerPrefs.GetInt("sfx");
					
						if(iSFX == 1){
							PlayerPrefs.SetInt("sfx",0);	
						    controlSFX.SetBool("musicOn", false);
							controlSFX.SetBool("musicOff", true);
						} 

					    if(iSFX == 0){
							PlayerPrefs.SetInt("sfx",1);
							controlSFX.SetBool("musicOn", true);
							controlSFX.SetBool("musicOff", false);
						} 


					} 


					if(!PlayerPrefs.HasKey("sfx")){
						PlayerPrefs.SetInt("sfx",0);	
						controlSFX.SetBool("musicOn", true);
						controlSFX.SetBool("musicOff", false);
					}
				    

				   adjustSFXScript.adjustSFX();

				} 
	     	}                                                
		}
		
	}
}
