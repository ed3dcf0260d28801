using UnityEngine;

/// <summary>
/// Lifts the player on contact and scores by exact object name. GreenSmiley, YellowSmiley and
/// BlueCol add a star, and Coin adds a coin. Any other name only lifts.
/// </summary>
public class UpwardsPropellerScript : MonoBehaviour {

	public float velocity;	//how much upwards thrust it gives to player

	private GameObject character;

	// Use this for initialization
	void Start () {
		character = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
		//Sweeping the propellers after the player has crossed them
		if (character) {
			// Unlike Trampoline, this sweep checks the player reference first, so it skips the
			// check when no Player-tagged object was found.
			float distance = character.transform.position.y - transform.position.y;
		
			if (distance > 12) {
				gameObject.SetActive (false);
			}
		}
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		
		if (other.gameObject.tag == "Player") {
			//setting up how much velocity the propellers give to player on contact
			
			TapToJump ttj = other.gameObject.GetComponent<TapToJump>();	//getting componnent
			LevelGeneratorScript lg = Camera.main.GetComponent<LevelGeneratorScript>();
			
			if (ttj.dead == false) {
				other.rigidbody2D.velocity = new Vector2 (0, velocity);
				
				if (gameObject.name == "GreenSmiley") {
					// A single tagged effect is moved to the player and replayed rather than
					// spawned. YellowSmiley and BlueCol share the VioletEffect object.
					GameObject particleEffect = GameObject.FindGameObjectWithTag ("RedEffect");
					particleEffect.transform.position = other.transform.position;
					particleEffect.particleSystem.Play ();

					lg.PlayGreenColSound();
					ttj.starScore++;
				}
				
				if (gameObject.name == "YellowSmiley") {
					GameObject particleEffect = GameObject.FindGameObjectWithTag ("VioletEffect");
					particleEffect.transform.position = other.transform.position;
					particleEffect.particleSystem.Play ();

					lg.PlayYellowColSound();
					ttj.starScore++;
				}
				if (gameObject.name == "BlueCol") {
					GameObject particleEffect = GameObject.FindGameObjectWithTag ("VioletEffect");
					particleEffect.transform.position = other.transform.position;
					particleEffect.particleSystem.Play ();

					lg.PlayBlueColSound();
					ttj.starScore++;
				}

				if (gameObject.name == "Coin") {
					GameObject particleEffect = GameObject.FindGameObjectWithTag ("CoinPuff");
					particleEffect.transform.position = other.transform.position;
					particleEffect.particleSystem.Play ();
					ttj.coinScore++;

					lg.PlayCoinSound();
				}
				
				gameObject.SetActive (false);	//diasable the propeller instead of destroying it
				
			}
			
		}
		
		
	}

}
