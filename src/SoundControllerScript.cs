/*
 * Music toggle button that matches the sound-effects one but uses the "music" key and the
 * Animator's SoundOn/SoundOff flags. Start copies the stored preference onto the flags and writes
 * 1 if it is absent, and a tap that ends on the collider flips both the preference and the flags.
 * The volume is applied through the SoundAdjustment component fetched from the main camera each
 * time, so that camera must carry one.
 */
using UnityEngine;

public class SoundControllerScript : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	public MainMenuOptions mainMenuOptionsScript;

	// Use this for initialization
	void Start () {
    
	if(PlayerPrefs.HasKey("music")){
			int iSound= PlayerPrefs.GetInt("music");
			Animator controlSound = GetComponent<Animator>();
		    
			if(iSound == 1){
			    controlSound.SetBool("SoundOn", true);
				controlSound.SetBool("SoundOff", false);
			} 

	 	   if(iSound == 0){
				controlSound.SetBool("SoundOn", false);
				controlSound.SetBool("SoundOff", true);
			} 

		                                                            
		} 

		if(!PlayerPrefs.HasKey("music")){
			PlayerPrefs.SetInt("music",1);	
			// The key is set first because adjustSound reads it, and a value of 1 maps to its 0.3
			// volume.
			SoundAdjustment script = Camera.main.GetComponent<SoundAdjustment>();
			script.adjustSound();
			Animator controlSound = GetComponent<Animator>();
		    controlSound.SetBool("SoundOn", true);
			controlSound.SetBool("SoundOff", false);
			Debug.Log("playerprefs not set in sfx");
		}


	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount == 1) {		
			Touch touch = Input.GetTouch(0);
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position );
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			if(collider2D == Physics2D.OverlapPoint(touchPos)){

				if (touch.phase == TouchPhase.Began) {
					mainMenuOptionsScript.playButtonSound();
				}			
				
				if (touch.phase == TouchPhase.Ended){ 
				
					Animator controlSound = GetComponent<Animator>();
				
				   if(PlayerPrefs.HasKey("music")){
						// Read once before either write, so a stored 0 becomes 1 and a stored 1
						// becomes 0 without the later test flipping it back in the same tap.
						int iSound = PlayerPrefs.GetInt("music");
					
						if(iSound == 1){
							PlayerPrefs.SetInt("music",0);	
						    controlSound.SetBool("SoundOn", false);
							controlSound.SetBool("SoundOff", true);
						} 

					    if(iSound == 0){
							PlayerPrefs.SetInt("music",1);
							controlSound.SetBool("SoundOn", true);
							controlSound.SetBool("SoundOff", false);
						} 


					} 


					if(!PlayerPrefs.HasKey("music")){
						PlayerPrefs.SetInt("music",0);	
						controlSound.SetBool("SoundOn", true);
						controlSound.SetBool("SoundOff", false);
					}
				    

					SoundAdjustment script = Camera.main.GetComponent<SoundAdjustment>();
					script.adjustSound();

				} 
	     	}                                                
		}        
		
	}
}
