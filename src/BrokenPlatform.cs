/*
 * When a falling player touches the platform, it plays the break animation and sound, then
 * destroys the platform 0.2 s later.
 */
using UnityEngine;

public class BrokenPlatform : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Player"){
			// A player rising through the platform passes it unharmed; only downward velocity
			// breaks it.
			if(other.gameObject.rigidbody2D.velocity.y < 0){
				Animator anim = GetComponent<Animator>();
				anim.SetTrigger("break");
				LevelGeneratorScript levelGenerator = Camera.main.GetComponent<LevelGeneratorScript>();
				levelGenerator.PlayBrokenPadSound();
				Invoke("DestroyObject",0.2f);
			}

		}
	}

	void DestroyObject() {
		Destroy(gameObject);
	}
}
