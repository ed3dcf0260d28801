/*
 * Each frame this object shifts vertically against the player's motion, faster in power-jump mode.
 * Once it drops to y -17 or below, it is put back high at a random height.
 */
using UnityEngine;

public class BackgroundMoverScript : MonoBehaviour {

	public GameObject player;
	private TapToJump playerScript;
	public float speedFactor;
	private Vector2 displacementVector;
	public float randomX;
	public float randomY;
	// Use this for initialization
	void Start () {
		playerScript = player.GetComponent<TapToJump> ();
		displacementVector = new Vector2 (0, 20);
		InvokeRepeating ("CheckIfPlayerIsInPowerJumpMode", 0, 0.5f);
	}

	void CheckIfPlayerIsInPowerJumpMode(){
		if (playerScript.powerJumpModeActive) {
			displacementVector = new Vector2 (0, 140f);
		} else {
			displacementVector = new Vector2 (0, 20);
		}
	}

	// Update is called once per frame
	void Update () {
		if (player.rigidbody2D.velocity.y > 0) {
			// Subtracting the negated y moves it by +displacementVector.y * speedFactor per
			// second; with 20, speedFactor 0.1 and a 0.02 s frame that is 0.04 per frame.
			transform.position -= new Vector3 (displacementVector.x, -displacementVector.y * speedFactor * Time.deltaTime, player.transform.position.z);
		}
		if (player.rigidbody2D.velocity.y < 0) {
			if (player.rigidbody2D.velocity.y > -5) {
				transform.position += new Vector3 (displacementVector.x, -displacementVector.y * speedFactor * Time.deltaTime, player.transform.position.z);
			}
		}

		if (transform.position.y <= -17) {
			float randomPlatformDestroyerHeight = Random.Range(randomX,randomY);
			// With randomX 0 and randomY 5 the new height lies from 22.5 to 27.5.
			transform.position = new Vector3(transform.position.x,randomPlatformDestroyerHeight+22.5f,transform.position.z);
		}
	}
}
