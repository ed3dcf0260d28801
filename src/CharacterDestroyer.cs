/*
 * When the player enters this trigger, it plays the miss sound unless the player is already dead,
 * saves coin, star and distance scores to PlayerPrefs, and loads GameOverScene one second later.
 */
using UnityEngine;

public class CharacterDestroyer : MonoBehaviour {

	public GameObject player;
	private TapToJump playerScript;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Player") {
			playerScript = player.GetComponent<TapToJump>();
			if(!playerScript.dead){
				LevelGeneratorScript levelGenerator = Camera.main.GetComponent<LevelGeneratorScript>();
				levelGenerator.PlayDeathByMissSound();
			}
			PlayerPrefs.SetInt("CoinScore", playerScript.coinScore);
			PlayerPrefs.SetInt("StarScore", playerScript.starScore);
			PlayerPrefs.SetInt("Distance", playerScript.distance);
			Invoke ("loadGameOverScreen",1f);	
		}
	}

	void loadGameOverScreen(){
		Application.LoadLevel ("GameOverScene");
		
	}
}
