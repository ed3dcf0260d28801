/*
 * Builds the game's scenes in code and registers each builder with Host under the name that
 * Host.Load and Application.LoadLevel use. Program calls Register before its first Host.Load.
 * Every builder follows one pattern: Make and its wrappers create objects at world positions, then
 * components are added and the scripts' public fields are wired to the objects and components they
 * use. Objects made as children of the camera or of a container move with that parent and are
 * inactive whenever it is.
 */
using UnityEngine;

/// <summary>
/// The game's five scenes, built in code in their plainest working form: the objects, components
/// and values that the scripts in each look up. Art is a blank placeholder: named clips, empty
/// sprites. URLs are placeholders of the example.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Each name is a key in Host's dictionary of scenes. Adding a name twice replaces its builder,
	/// and loading a name that was never added throws KeyNotFoundException.
	/// </summary>
	public static void Register () {
		Host.AddScene ("SplashScreen", SplashScreen);
		Host.AddScene ("StartScreen", StartScreen);
		Host.AddScene ("CreditsPage", CreditsPage);
		Host.AddScene ("MainGame", MainGame);
		Host.AddScene ("GameOverScene", GameOverScene);
	}

	/// <summary>
	/// x and y are world coordinates even for a child. The position is set before the parent, and
	/// the Transform parent setter keeps the world position while storing the offset. For example,
	/// Life1 at (-3.4, 5.5) under a camera at the origin keeps the local offset (-3.4, 5.5) and
	/// then moves with the camera.
	/// </summary>
	static GameObject Make (string name, float x, float y, GameObject parent = null) {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		if (parent != null)
			g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// The MainCamera tag is what Camera.main looks up. orthographicSize is half the view height in
	/// world units. On the 720 by 1280 screen, size 5 shows y from -5 to 5 and x from -2.81 to 2.81
	/// (5 × 0.5625) around the camera.
	/// </summary>
	static GameObject MainCamera (float size) {
		GameObject g = Make ("Main Camera", 0, 0);
		g.tag = "MainCamera";
		g.AddComponent<Camera> ().orthographicSize = size;
		g.AddComponent<AudioSource> ();
		return g;
	}

	/// <summary>
	/// The 0.65 scale equals Original, the value the scripts below are given as their unpressed
	/// scale.
	/// </summary>
	static GameObject Button (string name, float x, float y, GameObject parent = null) {
		GameObject g = Make (name, x, y, parent);
		g.transform.localScale = new Vector3 (0.65f, 0.65f, 1);
		g.AddComponent<BoxCollider2D> ().size = new Vector2 (1.4f, 1.4f);
		return g;
	}

	/// <summary>
	/// The effect is placed at y -20, below the -6.75 lower edge of a size 6.75 camera at the
	/// origin. Its tag equals its name.
	/// </summary>
	static GameObject Effect (string tag) {
		GameObject g = Make (tag, 0, -20);
		g.tag = tag;
		g.AddComponent<ParticleSystem> ();
		return g;
	}

	/// <summary>
	/// Clip i is named names[i], so the order of the names passed in is the index order any script
	/// reading audioClipArray sees.
	/// </summary>
	static AudioClip[] Clips (params string[] names) {
		AudioClip[] clips = new AudioClip[names.Length];
		for (int i = 0; i < names.Length; i++)
			clips [i] = new AudioClip (names [i]);
		return clips;
	}

	/// <summary>
	/// A new vector is built on each read. Pressed is the smaller of the two scales: 0.55 against
	/// 0.65.
	/// </summary>
	static Vector3 Pressed { get { return new Vector3 (0.55f, 0.55f, 1); } }
	static Vector3 Original { get { return new Vector3 (0.65f, 0.65f, 1); } }

	static void SplashScreen () {
		// IntroSound sits on the camera next to the AudioSource that MainCamera added.
		MainCamera (5).AddComponent<IntroSound> ().audioClipArray = Clips ("intro");
		GameObject logo = Make ("Logo", 0, 0);
		logo.AddComponent<SpriteRenderer> ();
		SplashScreen splash = logo.AddComponent<SplashScreen> ();
		splash.StartFadeAfter = 1;
		splash.fadeSpeed = 2;
		splash.startGameAfter = 3;
	}

	static void StartScreen () {
		GameObject camera = MainCamera (5);
		camera.GetComponent<AudioSource> ().clip = new AudioClip ("music");
		camera.AddComponent<SoundAdjustment> ();
		camera.AddComponent<StartBGMusic> ().duration = 1;

		// The Options button carries the one MainMenuOptions that Play, Help, both toggles and
		// Close are all handed. Its SFXAdjustmentScript is also passed to the SFX toggle.
		GameObject options = Button ("Options", 0, -1.5f);
		options.AddComponent<AudioSource> ();
		SFXAdjustmentScript sfx = options.AddComponent<SFXAdjustmentScript> ();
		MainMenuOptions menu = options.AddComponent<MainMenuOptions> ();
		menu.audioClipArray = Clips ("click");

		// Play at (0, 0.5) maps to screen point (360, 704): x = (0 / 2.8125 + 1) / 2 × 720 and y =
		// (0.5 / 5 + 1) / 2 × 1280. Program taps that point for "tap Play".
		TouchScript play = Button ("Play", 0, 0.5f).AddComponent<TouchScript> ();
		play.LevelName = "MainGame";
		play.optionsScript = menu;
		HelpScript help = Button ("Help", -1.8f, -3.5f).AddComponent<HelpScript> ();
		help.mainMenuOptions = menu;
		help.originalScale = Original;
		help.onButtonPressScale = Pressed;
		Button ("Rate", 1.8f, -3.5f).AddComponent<RateNowHomePage> ();

		// OptionsMenu is a container at the origin, and the three buttons below are its children.
		// While it is inactive, they are inactive in the hierarchy and GameObject.Find skips them,
		// so tapping one by name reports it not on screen.
		menu.optionsMenu = Make ("OptionsMenu", 0, 0);
		GameObject music = Button ("MusicToggle", -1, 2.5f, menu.optionsMenu);
		music.AddComponent<Animator> ();
		SoundControllerScript musicToggle = music.AddComponent<SoundControllerScript> ();
		musicToggle.mainMenuOptionsScript = menu;
		musicToggle.originalScale = Original;
		musicToggle.onButtonPressScale = Pressed;
		GameObject effects = Button ("SfxToggle", 1, 2.5f, menu.optionsMenu);
		effects.AddComponent<Animator> ();
		SFXControllerScript sfxToggle = effects.AddComponent<SFXControllerScript> ();
		sfxToggle.adjustSFXScript = sfx;
		sfxToggle.mainMenuOptionsScript = menu;
		sfxToggle.originalScale = Original;
		sfxToggle.onButtonPressScale = Pressed;
		// Close is given both the container itself and the menu script.
		CloseButtonScript close = Button ("Close", 2, 4, menu.optionsMenu).AddComponent<CloseButtonScript> ();
		close.optionsMenu = menu.optionsMenu;
		close.optionsScript = menu;
	}

	static void CreditsPage () {
		GameObject camera = MainCamera (5);
		camera.AddComponent<SFXAdjustmentScript> ();
		camera.AddComponent<CreditsPageSFXPlayer> ().audioClipArray = Clips ("click");
		TwitterUrl twitter = Button ("Twitter", 0, 1).AddComponent<TwitterUrl> ();
		twitter.URL = "https://example.com/twitter";
		twitter.originalScale = Original;
		twitter.onButtonPressScale = Pressed;
		Button ("WebLink", 0, -1).AddComponent<GeneralisedURLOpener> ().URL = "https://example.com";
		Button ("Back", 0, -3.5f).AddComponent<ContactCloseButton> ();
	}

	static void MainGame () {
		// Size 6.75 shows y from -6.75 to 6.75 and x from about -3.80 to 3.80 (6.75 × 0.5625).
		GameObject camera = MainCamera (6.75f);
		camera.AddComponent<SFXAdjustmentScript> ();
		// Eighteen clips. Their order fixes the index of each sound in audioClipArray.
		camera.AddComponent<LevelGeneratorScript> ().audioClipArray = Clips ("pad", "coin", "greenCol", "blueCol", "yellowCol", "catapult", "rubberBand", "brokenPad", "startBoost", "specialBoost", "deathByEnemy", "deathByMiss", "voice1", "voice2", "voice3", "voice4", "voice5", "voice6");

		// The Rigidbody2D lets Host.Step move the player by gravity and velocity on each frame
		// with a positive deltaTime. Host checks a pair of colliders for overlap only when one
		// side has a body, so this body is what lets the player meet bodiless colliders such as
		// CharacterDestroyer.
		GameObject player = Make ("Player", 0, -2);
		player.tag = "Player";
		player.transform.localScale = new Vector3 (0.45f, 0.45f, 0.45f);
		player.AddComponent<Rigidbody2D> ();
		player.AddComponent<BoxCollider2D> ();
		player.AddComponent<Animator> ();
		SpriteRenderer playerSprite = player.AddComponent<SpriteRenderer> ();
		TapToJump jump = player.AddComponent<TapToJump> ();
		jump.force = new Vector2 (0, 10);
		jump.speed = 4;
		jump.accelerationFactor = 0.3f;
		jump.constantPropellerVelocity = 12;
		// The attached objects are children of the player, made at world points relative to its
		// (0, -2). SantaEffect sits 0.5 below it, MagnetAnim and InvincibleAnim on it, and
		// UmbrellaAnim 0.5 above.
		jump.santaParticleEffect = Make ("SantaEffect", 0, -2.5f, player);
		ParticleRender particles = jump.santaParticleEffect.AddComponent<ParticleRender> ();
		particles.particleSystem = jump.santaParticleEffect.AddComponent<ParticleSystem> ();
		jump.santaParticleEffect.AddComponent<Renderer> ();
		jump.magnet = Make ("MagnetAnim", 0, -2, player);
		jump.invincibleAnim = Make ("InvincibleAnim", 0, -2, player);
		jump.UmbrellaAnim = Make ("UmbrellaAnim", 0, -1.5f, player);
		// UI objects are children of the camera, so they keep their place in its view as it moves.
		jump.UmbrellaUI = Make ("UmbrellaUI", -3, 6, camera);
		jump.coinScoreGUI = Make ("CoinText", 2, 6, camera).AddComponent<GUIText> ();
		jump.starScoreGUI = Make ("StarText", 3, 6, camera).AddComponent<GUIText> ();

		MainCameraScript follow = camera.AddComponent<MainCameraScript> ();
		follow.player = player;
		camera.AddComponent<AdmobMainGame> ();
		// CharacterDestroyer rides with the camera 1.5 below its lower edge (-8.25 against -6.75).
		// Its 20 by 1 box is wider than the 7.6 visible width.
		GameObject destroyer = Make ("CharacterDestroyer", 0, -8.25f, camera);
		destroyer.AddComponent<BoxCollider2D> ().size = new Vector2 (20, 1);
		destroyer.AddComponent<CharacterDestroyer> ().player = player;

		// The Life object is tagged Life. Its three icons sit in a row 0.5 apart near the top left
		// of the view.
		GameObject lifeObject = Make ("Life", -3, 6, camera);
		lifeObject.tag = "Life";
		Life life = lifeObject.AddComponent<Life> ();
		life.life1 = Make ("Life1", -3.4f, 5.5f, camera);
		life.life2 = Make ("Life2", -2.9f, 5.5f, camera);
		life.life3 = Make ("Life3", -2.4f, 5.5f, camera);
		life.player = player;
		life.playerSprite = playerSprite;
		life.waitTime = 0.1f;
		life.BlinkDuration = 2;

		Effect ("SmokePuff");
		Effect ("RedEffect");
		Effect ("VioletEffect");
		Effect ("CoinPuff");

		GameObject background = Make ("Background", 0, 0);
		background.AddComponent<SpriteRenderer> ();
		BackgroundMoverScript mover = background.AddComponent<BackgroundMoverScript> ();
		mover.player = player;
		mover.speedFactor = 0.5f;
		mover.randomX = 1;
		mover.randomY = 3;

		// UICamera and the pause UI sit at x 100, far outside the main camera's view of about
		// ±3.8, so only UICamera shows them. UICamera has no MainCamera tag, so Camera.main stays
		// the game camera. Program's ScreenPoint tries each active camera, so Resume at (100, 1)
		// maps through UICamera to (360, 768).
		GameObject uiCamera = Make ("UICamera", 100, 0);
		uiCamera.AddComponent<Camera> ().orthographicSize = 5;
		GameObject pauseUI = Make ("PauseUI", 100, 0);
		GameObject pauseButton = Button ("Pause", 3, 6, camera);
		ScreenRelativePosition edge = pauseButton.AddComponent<ScreenRelativePosition> ();
		edge.screenEdge = ScreenRelativePosition.ScreenEdge.TOP;
		edge.xOffset = 3;
		edge.yOffset = -0.8f;
		PauseScript pause = pauseButton.AddComponent<PauseScript> ();
		pause.pauseUI = pauseUI;
		// pauseCollider is the BoxCollider2D that Button added to the pause button.
		pause.pauseCollider = pauseButton.GetComponent<Collider2D> ();
		pause.playCollider = Button ("Resume", 100, 1, pauseUI).GetComponent<Collider2D> ();
		pause.homeCollider = Button ("Home", 100, -1, pauseUI).GetComponent<Collider2D> ();
		pause.UICamera = uiCamera.GetComponent<Camera> ();
	}

	static void GameOverScene () {
		GameObject camera = MainCamera (5);
		camera.AddComponent<SFXAdjustmentScript> ();
		// FinalScoreDisplay gets both clips and three text fields stacked at y 3, 2 and 1.
		FinalScoreDisplay display = camera.AddComponent<FinalScoreDisplay> ();
		display.audioClipArray = Clips ("click", "wellDone");
		display.scoreText = Make ("Score", 0, 3).AddComponent<GUIText> ();
		display.distanceGUI = Make ("Distance", 0, 2).AddComponent<GUIText> ();
		display.coinGUI = Make ("Coins", 0, 1).AddComponent<GUIText> ();

		// RateIt is a container with the three rating buttons as children. Each button is also
		// handed the container, and deactivating it makes all three inactive.
		display.rateIt = Make ("RateIt", 0, 0);
		RateNow rateNow = Button ("RateNow", 0, 1, display.rateIt).AddComponent<RateNow> ();
		rateNow.RateItContainer = display.rateIt;
		rateNow.originalScale = Original;
		rateNow.onButtonPressScale = Pressed;
		NoThanks noThanks = Button ("NoThanks", 0, -0.5f, display.rateIt).AddComponent<NoThanks> ();
		noThanks.RateItContainer = display.rateIt;
		noThanks.originalScale = Original;
		noThanks.onButtonPressScale = Pressed;
		RemindMeLater later = Button ("RemindMeLater", 0, -2, display.rateIt).AddComponent<RemindMeLater> ();
		later.RateItContainer = display.rateIt;
		later.originalScale = Original;
		later.onButtonPressScale = Pressed;

		// Replay and Home use the same ButtonScript and differ only in LevelName, which must be a
		// name that Register added.
		ButtonScript replay = Button ("Replay", -1.5f, -4).AddComponent<ButtonScript> ();
		replay.LevelName = "MainGame";
		replay.originalScale = Original;
		replay.onButtonPressScale = Pressed;
		ButtonScript home = Button ("Home", 1.5f, -4).AddComponent<ButtonScript> ();
		home.LevelName = "StartScreen";
		home.originalScale = Original;
		home.onButtonPressScale = Pressed;
	}
}
