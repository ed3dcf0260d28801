using UnityEngine;

public class IntroSound : MonoBehaviour {

	public AudioClip[] audioClipArray;
	private AudioClip introSound;	

	public void PlayIntroSound(){
		audio.PlayOneShot(introSound);
	}

	// Use this for initialization
	void Start () {
	  // Needs at least one clip in audioClipArray; plays it once as soon as the scene starts.
	  introSound = audioClipArray[0];
	  PlayIntroSound();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
