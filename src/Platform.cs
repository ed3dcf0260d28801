/*
 * Bounce pad. When the falling player enters it, the pad sets the player's vertical speed to
 * velocity, shows the smoke puff or the spring animation, and plays the pad sound. The pad
 * deactivates itself once the player is more than 12 units above it.
 */
using UnityEngine;

public class Platform : MonoBehaviour {
	
	public float velocity;
	private GameObject character;
	public bool removable;
	
	void Start () {
		character = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update () {
		if (character){
			float distance= character.transform.position.y-transform.position.y;
				if (distance > 12){
					gameObject.SetActive(false);
				}	
		}
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag=="Player"){
			// Only a descending player bounces, so jumping up through the pad does nothing.
			if (other.rigidbody2D.velocity.y<0f){
				if (removable){
					// Destroy takes effect at the end of the frame, so the bounce below still
					// runs.
					Destroy(gameObject);
				}
				TapToJump playerScript=other.gameObject.GetComponent<TapToJump>();
				LevelGeneratorScript levelGenScript = Camera.main.GetComponent<LevelGeneratorScript>();
				if (!playerScript.dead){
					other.rigidbody2D.velocity = new Vector2(0, velocity);
					if (gameObject.name!="Spring"){
						GameObject smokeObject	= GameObject.FindGameObjectWithTag("SmokePuff");
						smokeObject.transform.position = other.transform.position;
						smokeObject.particleSystem.Play();
					}
				}
				if  (gameObject.name=="Spring"){
					Animator anim = GetComponent<Animator>();
					anim.SetTrigger("SpringJump");
				}
				levelGenScript.PlayNormalPadSound();
			}
		}
	}
}
