/*
 * Touching this shrinks the player to scale 0.2 and puts the scale back after Duration seconds,
 * unless the player is invincible or holds a super jump.
 */
using UnityEngine;

public class CactusSmall : MonoBehaviour {

	private TapToJump playerScript;
	public float Duration;
	GameObject player;

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Player") {
			LevelGeneratorScript levelGenerator = Camera.main.GetComponent<LevelGeneratorScript>();
			playerScript = other.gameObject.GetComponent<TapToJump>();
			if(!playerScript.invincible && !playerScript.hasCollectSuperJump) {
				player = other.gameObject;
				player.transform.localScale = new Vector3(0.2f,0.2f,0.2f);
				Invoke ("RevertPlayer",Duration);
			}
		}
	}

	void RevertPlayer() {
		player.transform.localScale = new Vector3(0.45f,0.45f,1f);
	}
}
