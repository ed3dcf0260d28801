using UnityEngine;

public class EnemyLevelDestroyer : MonoBehaviour {

	private GameObject character;
	// Use this for initialization
	void Start () {
		character = GameObject.FindGameObjectWithTag("Player");
	
	}
	
	// Update is called once per frame
	void Update () {
	
		float distance = character.transform.position.y - transform.position.y;
		// Removed once the player is more than 22 units above it.
		if(distance > 22){
			Destroy (gameObject);
		}
	}
}
