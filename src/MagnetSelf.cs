using UnityEngine;

public class MagnetSelf : MonoBehaviour {

	private TapToJump playerScript;
	public float Duration;
	public GameObject child;
	
	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag=="Player"){
			LevelGeneratorScript levelGenScript = Camera.main.GetComponent<LevelGeneratorScript>();
			playerScript=other.gameObject.GetComponent<TapToJump>(); 
			// Ignored while magnet or super jump is already on, so the power-ups never stack.
			if (!playerScript.MagnetModeOn && !playerScript.hasCollectSuperJump){
				other.rigidbody2D.velocity = new Vector2(0, 16);
				playerScript.MagnetModeOn=true;
				playerScript.SetMagnetOn(Duration);
				Invoke("SetMagnetModeFalse", Duration);
				// Hidden rather than destroyed, so the Invoke that clears MagnetModeOn still
				// fires. Its collider goes too, so it is taken once.
				SpriteRenderer spriteRenderer=GetComponent<SpriteRenderer>();
				spriteRenderer.enabled=false;	
				collider2D.enabled=false;
				child.SetActive(false);
			}
		}
	}
	 private void SetMagnetModeFalse () {
	 	 playerScript.MagnetModeOn=false;
	 }
}
