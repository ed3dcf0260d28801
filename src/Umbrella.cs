/*
 * On trigger contact with a live TapToJump outside power-jump and umbrella modes, sets its
 * velocity to (0, velocity), starts umbrella mode with duration and velocityLimit, then destroys
 * itself.
 */
using UnityEngine;

public class Umbrella : MonoBehaviour {

	public float velocity;
	public float duration;
	public float velocityLimit;


	void OnTriggerEnter2D (Collider2D other) {
		
		TapToJump ttj = other.gameObject.GetComponent<TapToJump> ();

		if (ttj.powerJumpModeActive == false) {


			//Check if umbrella mode is already active

			if (ttj.UmbrellaMode == true) {
				return;
			}

			if (ttj.dead == true) {
				return;
			}


			other.rigidbody2D.velocity = new Vector2 (0, velocity);
			ttj.SetUmbrellaModeOn (duration, velocityLimit);

			Destroy (gameObject);

		}
		

	}


}
