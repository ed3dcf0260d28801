using UnityEngine;

/// <summary>
/// Plays the credits button click and returns to StartScreen on Escape.
/// </summary>
public class CreditsPageSFXPlayer : MonoBehaviour {

	public AudioClip[] audioClipArray;
	private AudioClip buttonSound;

	public void playButtonSound(){
		audio.PlayOneShot(buttonSound);
	}

	// Use this for initialization
	void Start () {
	  // audioClipArray must hold at least one clip; the first is the button sound.
	  buttonSound = audioClipArray[0];
	}
	
	// Update is called once per frame
	void Update () {

		//pressing escape button to unload the current level
		if (Input.GetKey(KeyCode.Escape)) { 
			// GetKey fires on every frame the key is held, not just once.
			Application.LoadLevel("StartScreen");	 
		}
	}
}
