using UnityEngine;
/**
 * On awake, there will already be a check if its anabled or disabled, otherwise default to on?
 **/

public class SoundAdjustment : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	 // Music plays at volume 0.3 when "music" is 1 and is silent when it is 0; any other value
	 // leaves the volume unchanged.
	 if(PlayerPrefs.HasKey("music")){
			int iSound= PlayerPrefs.GetInt("music");
		    
			if(iSound == 1){
			 AudioSource soundFix = GetComponent<AudioSource>();
			 soundFix.volume = 0.3f;				 
			} 

	 	   if(iSound == 0){
			 AudioSource soundFix = GetComponent<AudioSource>();
			 soundFix.volume = 0.0f;				 
			} 



		} 

		// First run: stores 1 so music defaults to on.
		if(!PlayerPrefs.HasKey("music")){
		PlayerPrefs.SetInt("music",1);	
		adjustSound();
		}
	
	}
	
	public void adjustSound(){
			int iSound= PlayerPrefs.GetInt("music");
	    
	    if(iSound == 1){
		 AudioSource soundFix = GetComponent<AudioSource>();
		 soundFix.volume = 0.3f;				 
		} 

	    
	    if(iSound == 0){
		 AudioSource soundFix = GetComponent<AudioSource>();
		 soundFix.volume = 0.0f;				 
		} 	
				
	}

	
	// Update is called once per frame
	void Update () {
		
	}
}
