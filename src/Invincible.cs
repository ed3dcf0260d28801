using UnityEngine;

public class Invincible : MonoBehaviour {

	private TapToJump playerScript;
	public float Duration;
	public GameObject child1;
	public GameObject child2;
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag=="Player"){
			playerScript=other.gameObject.GetComponent<TapToJump>(); 
			// The pickup is ignored while super jump or magnet mode is active, and it stays in
			// place.
			if (!playerScript.hasCollectSuperJump && !playerScript.MagnetModeOn){
				other.rigidbody2D.velocity = new Vector2(0, 16);
				LevelGeneratorScript levelGenScript = Camera.main.GetComponent<LevelGeneratorScript>();
				playerScript.SetInvincible(Duration);
				playerScript.invincible=true;
				Invoke("SetInvincibleModeFalse", Duration);
				// Hidden rather than destroyed, because destroying it would drop the pending
				// Invoke that clears invincibility. Its collider goes too, so it is taken once.
				SpriteRenderer spriteRenderer=GetComponent<SpriteRenderer>();
				spriteRenderer.enabled=false;	
				collider2D.enabled=false;
				child1.SetActive(false);
				child2.SetActive(false);
			}
		}
	}
	 private void SetInvincibleModeFalse () {
	 	 playerScript.invincible=false;
	 }
}
