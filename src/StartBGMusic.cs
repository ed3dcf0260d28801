using UnityEngine;

/// <summary>
/// Starts this object's AudioSource after a delay, for example to let an intro sound finish first.
/// </summary>
public class StartBGMusic : MonoBehaviour {

	public float duration;	
	

	// Use this for initialization
	void Start () {
	  // duration is in seconds; 0 starts playback on the next frame.
	  Invoke("PlayBGMusic",duration);

	}


		
	
	private void PlayBGMusic(){
	audio.Play();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
