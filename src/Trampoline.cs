/*
 * A bounce pad: when the Player-tagged object falls into its trigger while not dead, sets the
 * player's velocity straight up to velocity, triggers the Flip and Press animations and plays
 * sounds chosen by this object's name; it disables itself once the player is more than 12 units
 * above it.
 */
using UnityEngine;

public class Trampoline : MonoBehaviour {

	public float velocity;

	private GameObject character;

	void Start () {
		character = GameObject.FindGameObjectWithTag ("Player");
	}


	void Update () {
		
		
		//Cleaning Unused Springs on the go
		float distance =  character.transform.position.y - transform.position.y;
		
		if (distance > 12) {
			gameObject.SetActive(false);
		}	
	}

	void OnTriggerEnter2D (Collider2D other) {
	
			// Rising players pass through without a bounce.
			if (other.rigidbody2D.velocity.y < 0 && other.gameObject.tag == "Player") {

				TapToJump ttj = other.gameObject.GetComponent<TapToJump>();

				if (ttj.dead == false) {


					other.rigidbody2D.velocity = new Vector2 (0, velocity);
					
					
					Animator ani = other.gameObject.GetComponent<Animator>();
					ani.SetTrigger ("Flip");

					Animator aniTram = gameObject.GetComponent<Animator> ();
					aniTram.SetTrigger ("Press");

					//Play Sounds
					LevelGeneratorScript lg = Camera.main.GetComponent<LevelGeneratorScript>();

					if (gameObject.name == "Trampoline") {
						lg.PlayCatapultSound();
						lg.PlayRandomBandSound();
					}
					else {

						lg.PlayRubberBandSound();
						lg.PlayRandomBandSound();

					}

				}


		}
		
	}


}
