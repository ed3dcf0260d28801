/*
 * Maps the stored "sfx" preference onto this object's AudioSource volume: 1 gives full volume, 0
 * gives silence, and any other stored value leaves the volume unchanged. Awake applies it at load
 * and writes 1 as the default when the key is absent, and adjustSFX reapplies it after a toggle.
 */
using UnityEngine;

public class SFXAdjustmentScript : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	 if(PlayerPrefs.HasKey("sfx")){
			int iSFX= PlayerPrefs.GetInt("sfx");
		    
			if(iSFX == 1){
			 AudioSource sfxFix = GetComponent<AudioSource>();
			 sfxFix.volume = 1.0f;				 
			} 

	 	   if(iSFX == 0){
			 AudioSource sfxFix = GetComponent<AudioSource>();
			 sfxFix.volume = 0.0f;				 
			} 



		} 

		if(!PlayerPrefs.HasKey("sfx")){
		PlayerPrefs.SetInt("sfx",1);	
		adjustSFX();
		}
	
	}
	
	public void adjustSFX(){
			int iSFX= PlayerPrefs.GetInt("sfx");
	    
	    if(iSFX == 1){
		 AudioSource sfxFix = GetComponent<AudioSource>();
		 sfxFix.volume = 1.0f;				 
		} 

	    
	    if(iSFX == 0){
		 AudioSource sfxFix = GetComponent<AudioSource>();
		 sfxFix.volume = 0.0f;				 
		} 	
				
	}

	
	// Update is called once per frame
	void Update () {
		
	}
}
