using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Player controller. It holds the body kinematic through the intro, launches it after five
/// seconds, keeps the coin and star scores and the power-up visuals, and wraps the player between
/// the side boundaries.
/// </summary>
public class TapToJump : MonoBehaviour {

	public Vector2 force;		//the force that is added every time the player jumps
	public float speed;

	// For animation
	private Animator animatorController;

	private float velocity;
	bool velocityControllerUp;	//checks when the max speed up is reached
	bool velocityControllerDown; //checks if the player is falling down

	public float accelerationFactor;	//speed of player movement i.e normal player speed

	public bool dead;

	public GameObject santaParticleEffect;		//the particle effect that occurs on santa during the initial boost

	public bool hasCollectSuperJump;

	public bool applyForceOnPlayer;
	public float constantPropellerVelocity;	//used to give player constant impetus to stay up when power jump is on
	public bool powerJumpModeActive;	//is the power jump mode currently active

	private bool initialBurstChecker;		//whether the game has started or not, done to apply initial boost
	public bool isInitialBoostOn;	//done so that  initial boost is smooth and nothing can be done before or after that

	private bool isGrounded;

	public int coinScore;
	public int starScore;
	public GUIText coinScoreGUI;
	public GUIText starScoreGUI;

	public int distance;		//distance currently travelled

	private float boundaryDistance;
	double aspectRatio;    //for iPad

	//Power Ups

	public bool MagnetModeOn;
	public bool invincible;
	public bool UmbrellaMode;

	public GameObject magnet;
	public GameObject invincibleAnim;
	public GameObject UmbrellaAnim;
	public GameObject UmbrellaUI;

	private float umbrellaTimeTracker; //the time till which the upward scrolling will be slow

	void Start () {

		// Height over width, rounded to two places. A 768x1024 screen gives 1.33, which picks the
		// wider -4.2 boundary.
		aspectRatio = (float)Screen.height / (float)Screen.width;

		aspectRatio = Math.Round (aspectRatio, 2);

		//if its an ipad
		if (aspectRatio == 1.33) {
			boundaryDistance = -4.2f;
		}
		else {
			boundaryDistance = -3.8f;
		}

		applyForceOnPlayer = false;
		hasCollectSuperJump = false;			//player has collected super jump
		powerJumpModeActive = false; 			//power jump mode deactivated
		isInitialBoostOn = false;
		isGrounded = true;

		MagnetModeOn = false;
		invincible = false;

		coinScore = 0;
		starScore = 0;

		santaParticleEffect.SetActive (false);

		magnet.SetActive (false);
		invincibleAnim.SetActive (false);
		UmbrellaAnim.SetActive (false);

		UmbrellaUI.SetActive (false);

		// Stays kinematic until StartGame, so gravity cannot pull the player down during the
		// intro.
		rigidbody2D.isKinematic = true;

		velocityControllerUp = true;
		velocityControllerDown = true;

		//initialise animation component
		animatorController = GetComponent<Animator>();
		animatorController.SetBool ("IsGrounded", true);


		dead = false;
		HandleFontSize ();

		// The boost sound at 4.7 s leads the launch at 5 s by 0.3 s. Distance is sampled once a
		// second from the start.
		Invoke ("LaunchStartUpAnimations",1f);

		Invoke ("PlayStartBoostSound",4.7f);
		Invoke ("StartGame", 5f);
		InvokeRepeating ("UpdateDistance", 0f, 1f);
	}

	void PlayStartBoostSound () {

		LevelGeneratorScript lg = Camera.main.GetComponent<LevelGeneratorScript> ();
		lg.PlayStartBoostSound ();
	}

	void HandleFontSize () {
		coinScoreGUI.fontSize = Screen.width / 10;
		starScoreGUI.fontSize = Screen.width / 10;
	}

	void LaunchStartUpAnimations () {

	}

	void RigidBodyOff () {
		rigidbody2D.isKinematic = true;	//the player is stopped
	}

	/// <summary>
	/// Does nothing unless the body is still kinematic, so a repeated call cannot restart the
	/// launch while physics is running.
	/// </summary>
	void StartGame (){

		if (rigidbody2D.isKinematic) {	//if kinematic = true physics engine will not act
										//after the effect is finished, we enable gravity which will bring our santa down
										//this is to make the initial santa boost look cooler

			rigidbody2D.isKinematic = false;	//enable santa physics
			isInitialBoostOn = true;	//enable initial boost
			santaParticleEffect.SetActive (true);

			isGrounded = false;

			initialBurstChecker = true;

			rigidbody2D.velocity = force;

			MainCameraScript mcs = Camera.main.GetComponent<MainCameraScript>();
			mcs.gameHasStarted = true;

			// The boost lasts 2.5 s. Until InitialBurst runs, Update re-applies force every frame.
			Invoke("InitialBurst", 2.5f);

		}
	}
	
	void InitialBurst () {
		initialBurstChecker = false;
		santaParticleEffect.SetActive (false);
		isInitialBoostOn = false;

		//allow animations once initial boost is stopped
		animatorController.SetBool ("IsGrounded", false);
	}

	/// <summary>
	/// A second call does not extend the first, because the earlier pending SetVincible still hides
	/// the animation when it fires.
	/// </summary>
	public void SetInvincible (float duration) {

		invincibleAnim.SetActive (true);
		Invoke ("SetVincible", duration);

	}

	void SetVincible () {

		invincibleAnim.SetActive (false);
	}

	/// <summary>
	/// As with invincibility, an earlier pending SetMagnetOff still turns the magnet off first.
	/// </summary>
	public void SetMagnetOn (float duration) {
		magnet.SetActive (true);
		Invoke ("SetMagnetOff", duration);

	}

	void SetMagnetOff () {
		magnet.SetActive (false);
	}

	public void SetUmbrellaModeOn (float duration, float velocitylimit) {
		// Reset before the coroutine starts, because its loop counts up from this field.
		umbrellaTimeTracker = 0;
		UmbrellaMode = true;

		UmbrellaUI.SetActive (true);
		StartCoroutine(UmbrellaCoroutine (duration,velocitylimit));

	}

	/// <summary>
	/// Acts as a floor on falling speed. With velocityLimit -2, a fall at -6 is reset to (0, -2).
	/// Rising leaves the velocity alone and hides the umbrella.
	/// </summary>
	IEnumerator UmbrellaCoroutine (float duration, float velocityLimit) {

		while (umbrellaTimeTracker < duration) {

			if (rigidbody2D.velocity.y < 0) {
				UmbrellaAnim.SetActive (true);

				if (rigidbody2D.velocity.y < velocityLimit) {
					rigidbody2D.velocity = new Vector2 (0, velocityLimit);
				}
			}
			else {
				UmbrellaAnim.SetActive (false);
			}

			// Counts scaled time, so the glide does not run down while Time.timeScale is 0.
			umbrellaTimeTracker += Time.deltaTime;

			yield return null;
		}

		UmbrellaMode = false;
		UmbrellaAnim.SetActive (false);
		UmbrellaUI.SetActive (false);

	}

	void UpdateDistance () {
		// Truncates toward zero, so a height of 12.9 reports 12.
		distance = (int)transform.position.y;

	}

	void Update () {

		// fix for the weird aspect ratio 1:2
		if (transform.position.x < boundaryDistance - 0.1) {
			// With boundary -3.8, x below -3.9 becomes 3.6. x above 3.8 becomes -3.8 below. The
			// 0.1 and 0.2 margins keep each wrapped position outside the other test, so it does
			// not bounce back next frame.
			transform.position = transform.position + new Vector3 (-transform.position.x + -boundaryDistance - 0.2f, 0, 0);				
		}

		if (transform.position.x > -boundaryDistance) {
			transform.position = transform.position + new Vector3 (-transform.position.x + boundaryDistance, 0, 0);
		}

		starScoreGUI.text = starScore.ToString ();
		coinScoreGUI.text = coinScore.ToString ();

		if (initialBurstChecker == true) {	//as long as santa is moving up with initial boost

			rigidbody2D.velocity = force;					//keep propelling him
		}

		//Animate player on change of direction

		velocity = rigidbody2D.velocity.y;

		//Jump animation handling
		if (velocity > 0 && velocityControllerUp == true)			//when santa is rising
		{
			velocityControllerUp = false;						//set the the flag so that it doesnt happen everytime
			velocityControllerDown = true;						//allow velocity down flag
			animatorController.SetBool("VelocityUp", true);
			animatorController.SetBool("VelocityDown", false);


		}

		// A velocity of exactly 0 matches neither branch, so the last trigger set stays in place.
		if (velocity < 0 && velocityControllerDown == true )	//when santa has jumped and is falling				
		{
			velocityControllerUp = true;						//santa is allowed to keep going up
			velocityControllerDown = false;						//santa cant fall down, as he is already doing that
			animatorController.SetBool("VelocityDown", true);
			animatorController.SetBool("VelocityUp", false);


		}



		// Runs after the boost assignment, so when both are set this velocity wins for the frame.
		if (applyForceOnPlayer == true) {						//for constant propeller power used in power mode
			rigidbody2D.velocity = new Vector2 (0, constantPropellerVelocity);

		}

		if (Input.GetKey ("a")) {									//for implementing sideway movement
			transform.Translate (- Vector3.right * speed * Time.deltaTime);
		} 

		if (Input.GetKey ("d")) {

			// -Vector3.left is +x, so "d" moves right.
			transform.Translate (- Vector3.left * speed * Time.deltaTime);

		} 

		//for Power Jump mode
		if (powerJumpModeActive == true) {

			transform.localScale = new Vector3(0.7f,0.7f,0.7f);


		}


	}
	
	void FixedUpdate ()	{
		
		// Applied per physics step without Time.deltaTime, so the speed depends on the fixed
		// timestep.
		transform.Translate(Input.acceleration.x * accelerationFactor,0,0);	//for implementing movement with the help of accelerometer
		
		
		//Animations
		if (isGrounded == true)
			
		{
			
			// A trigger needs both the key and a tilt beyond 0.03 in the matching direction.
			if (Input.GetKey("d"))
			{
				if (Input.acceleration.x * accelerationFactor  > 0.03f ) {
					if(animatorController.GetCurrentAnimatorStateInfo(0).IsName("SantaGroundLookingUp") == false)
					{
						animatorController.SetTrigger("moveLeft");
					}
				}
				
			}
			
			
			
			if (Input.GetKey("a"))
			{
				if (Input.acceleration.x * accelerationFactor < -0.03f) {
					if(animatorController.GetCurrentAnimatorStateInfo(0).IsName("GroundAnimation") == false)
					{
						animatorController.SetTrigger("moveRight");
					}
				}
				
				
			}
			
		}
		
	}
}
