/*
 * Spinning hazard that sets its angular velocity to x every frame and deactivates once the player
 * is 12 units past it. Contact with a living player outside power-jump mode makes the player drop,
 * flip and become dead.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	
	public float x;
	private GameObject character;
	
	void Start () {
		character = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Update () {

		rigidbody2D.angularVelocity=x;
		
		float distance=character.transform.position.y-transform.position.y;
		if (distance > 12){
			gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag=="Player"){
			TapToJump playerScript=other.gameObject.GetComponent<TapToJump>(); 
			if (!playerScript.powerJumpModeActive && !playerScript.dead){
				other.gameObject.rigidbody2D.velocity = new Vector2(0, -1); 
				Animator anim = other.gameObject.GetComponent<Animator>();
				anim.SetTrigger("Flip");
				playerScript=other.gameObject.GetComponent<TapToJump>(); 
				playerScript.dead=true;
			}
		}
	}
}
