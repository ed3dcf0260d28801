/*
 * Picking this up gives the player an 8.2 second boost. It hides itself, enlarges the player,
 * turns on the particle effect and sets the super-jump, force and power-jump flags, then clears
 * them all and restores scale 0.45. It also hides itself once the player is more than 8 units
 * above it.
 */
using UnityEngine;

public class ConstantPropellers : MonoBehaviour {

	Collider2D localCollider;
	GameObject player;
	public float velocity;
	TapToJump playerScript;
	// Use this for initialization
	void Start () {
		player =  GameObject.FindGameObjectWithTag("Player");
		playerScript = player.GetComponent<TapToJump>();
	
	}


	void OnTriggerEnter2D (Collider2D other) {
		// Only the player takes it, and not while any boost is running, so boost timers never stack.
		if (other.gameObject.tag == "Player" && !playerScript.hasCollectSuperJump && !playerScript.isInitialBoostOn) {
			localCollider = other;
			gameObject.SetActive (false);
			player.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
			playerScript.santaParticleEffect.SetActive(true);
			playerScript.hasCollectSuperJump = true;
			playerScript.applyForceOnPlayer = true;
			playerScript.powerJumpModeActive = true;
			LevelGeneratorScript levelGenerator = Camera.main.GetComponent<LevelGeneratorScript>();
			levelGenerator.PlaySpecialBoostSound();
			Invoke ("RetainCharacteristics", 8.2f);
		}
	}

	// Update is called once per frame
	void Update () {
		float distance = player.transform.position.y - transform.position.y;
		// Past an 8-unit gap the pickup is only deactivated, not destroyed.
		if(distance > 8){
			gameObject.SetActive (false);
		}
	
	}

	void RetainCharacteristics() {
		player.transform.localScale = new Vector3(0.45f,0.45f,0.45f);
		playerScript.santaParticleEffect.SetActive(false);
		playerScript.hasCollectSuperJump = false;
		playerScript.applyForceOnPlayer = false;
		playerScript.powerJumpModeActive = false;
	}
}
