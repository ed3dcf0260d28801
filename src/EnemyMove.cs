/*
 * Drives the enemy at a fixed velocity each frame. On touching the player it takes one life
 * through the Life-tagged object, unless the player is in power-jump mode, invincible or already
 * dead.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour {
	public Vector2 velocity;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		rigidbody2D.velocity = new Vector2(velocity.x,velocity.y);

	}
	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "Player") {
			TapToJump playerScript = other.gameObject.GetComponent<TapToJump>();
			if(!playerScript.powerJumpModeActive){
				if(playerScript.invincible){
					return;
				}
				else {
					if(!playerScript.dead){
						Life lifeScript = GameObject.FindGameObjectWithTag("Life").GetComponent<Life>();
						lifeScript.Subtractlife();
					}
				}
			}
		}
	}
}
