/*
 * Checks each level piece's effect on the player in a freshly loaded MainGame. A piece is added
 * with Piece, Moving or Under, one or more frames are run, and then the player's velocity, flags
 * and scale, the HUD texts, particle systems, printed sounds and remaining objects are read.
 * Overlap of the stub's box colliders is what sets a piece off. Some scripts act by their object's
 * name, so each object is named for the behaviour under test. A few tests set the player's flags
 * directly to check the guards on them.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The level pieces are blank, so their scripts are placed into MainGame as a piece holds them.
/// </summary>
public class PieceTests : GameTest {

	/// <summary>
	/// xUnit builds a new instance for each test, and GameTest's constructor runs first, so each
	/// test loads MainGame onto a reset engine.
	/// </summary>
	public PieceTests () {
		Load ("MainGame");
	}

	[Fact]
	public void APlatformBouncesAFallingPlayerWithAPuffAndTheSound () {
		// The platform's velocity, 8, becomes the falling player's upward speed.
		Under<Platform> ("Platform").velocity = 8;
		Host.Frame ();
		Assert.Equal (8f, Player.rigidbody2D.velocity.y);
		Assert.True (Get<ParticleSystem> ("SmokePuff").isPlaying);
		Assert.Equal (Player.transform.position.y, Get<Transform> ("SmokePuff").position.y, 1);
		Assert.Contains ("sound: pad", Printed);
	}

	[Fact]
	public void ASpringAnimatesInsteadOfThePuffAndARemovableOneVanishes () {
		// Named Spring, the platform plays SpringJump instead of the smoke puff.
		Platform spring = Under<Platform> ("Spring");
		spring.removable = true;
		Animator animator = spring.GetComponent<Animator> ();
		Host.Frame ();
		Assert.True (animator.GetBool ("SpringJump"));
		Assert.False (Get<ParticleSystem> ("SmokePuff").isPlaying);
		Assert.Null (GameObject.Find ("Spring"));
	}

	[Fact]
	public void ARisingPlayerPassesThroughPlatformsAndTrampolines () {
		Player.rigidbody2D.velocity = new Vector2 (0, 3);
		// Pieces at (0, -2) overlap the player where it starts, as most tests here rely on; with
		// the player rising at 3, neither piece acts.
		Piece<Platform> ("Platform", 0, -2).velocity = 8;
		Piece<Trampoline> ("Trampoline", 0, -2).velocity = 8;
		Host.Frame ();
		Assert.Equal (3f, Player.rigidbody2D.velocity.y);
		Assert.DoesNotContain ("sound:", Printed);
	}

	[Fact]
	public void ABrokenPlatformBreaksUnderAFallingPlayer () {
		Under<BrokenPlatform> ("Broken");
		Host.Frame ();
		Assert.True (Get<Animator> ("Broken").GetBool ("break"));
		Assert.Contains ("sound: brokenPad", Printed);
		// Gone within 0.25 s of breaking.
		Program.Wait (0.25f);
		Assert.Null (GameObject.Find ("Broken"));
	}

	[Theory]
	[InlineData ("Trampoline", "catapult")]
	[InlineData ("RubberBand", "rubberBand")]
	public void ATrampolineBouncesWithItsSoundAndAVoice (string name, string sound) {
		// Trampoline plays catapult and RubberBand plays rubberBand, each with voice and a Flip.
		Under<Trampoline> (name).velocity = 12;
		Host.Frame ();
		Assert.Equal (12f, Player.rigidbody2D.velocity.y);
		Assert.True (Player.GetComponent<Animator> ().GetBool ("Flip"));
		Assert.Contains ("sound: " + sound, Printed);
		Assert.Contains ("sound: voice", Printed);
	}

	[Fact]
	public void PiecesLeftBelowAreSwitchedOffOrDestroyed () {
		// Platform, Trampoline and Star at -14.5, Rotate at -17 and Propellers at -10.5 must be
		// switched off and Enemy at -25 removed, while Coin at -12 and NearEnemy at -22 stay.
		Piece<Platform> ("Platform", 3, -14.5f);
		Piece<Trampoline> ("Trampoline", -3, -14.5f);
		Piece<UpwardsPropellerScript> ("Star", 0, -14.5f);
		Moving<Rotate> ("Rotate", -3, -17);
		Piece<ConstantPropellers> ("Propellers", 0, -10.5f);
		Piece<UpwardsPropellerScript> ("Coin", 3, -12);
		Piece<EnemyLevelDestroyer> ("Enemy", 3, -25);
		Piece<EnemyLevelDestroyer> ("NearEnemy", -3, -22);
		Host.Frame ();
		Host.Frame ();
		foreach (string off in new[] { "Platform", "Trampoline", "Star", "Rotate", "Propellers" })
			Assert.False (Host.objects.Find (g => g.name == off).activeSelf);
		Assert.DoesNotContain (Host.objects, g => g.name == "Enemy");
		Assert.NotNull (GameObject.Find ("Coin"));
		Assert.NotNull (GameObject.Find ("NearEnemy"));
	}

	[Fact]
	public void StarsAndCoinsLiftTheirCountsShowOnTheHud () {
		// A piece named Coin adds to CoinText and lifts the player at 6.
		Piece<UpwardsPropellerScript> ("Coin", 0, -2).velocity = 6;
		Host.Frame ();
		Assert.Equal (6f, Player.rigidbody2D.velocity.y);
		Assert.Equal ("1", Get<GUIText> ("CoinText").text);
		Assert.True (Get<ParticleSystem> ("CoinPuff").isPlaying);
		Assert.Contains ("sound: coin", Printed);
		Assert.Null (GameObject.Find ("Coin"));
		// A GreenSmiley with no velocity set counts as a star instead.
		Piece<UpwardsPropellerScript> ("GreenSmiley", 0, -2);
		Host.Frame ();
		Assert.Equal ("1", Get<GUIText> ("StarText").text);
		Assert.True (Get<ParticleSystem> ("RedEffect").isPlaying);
		Assert.Contains ("sound: greenCol", Printed);
	}

	[Theory]
	[InlineData ("YellowSmiley", "yellowCol")]
	[InlineData ("BlueCol", "blueCol")]
	public void TheOtherStarsPlayTheirOwnSounds (string name, string sound) {
		Piece<UpwardsPropellerScript> (name, 0, -2);
		Host.Frame ();
		Assert.Equal (1, Player.starScore);
		// The trailing space makes the match whole: the sound's name must be followed by a space
		// in the printed line.
		Assert.Contains ("sound: " + sound + " ", Printed);
	}

	[Fact]
	public void MagnetModePullsACoinToThePlayerAndCountsIt () {
		MagnetSelf magnet = Piece<MagnetSelf> ("MagnetSelf", 0, -2);
		// A 3 s duration, so the 0.3 s and 3 s waits below together outlast it.
		magnet.Duration = 3;
		magnet.child = new GameObject ("MagnetGlow");
		Host.Frame ();
		Assert.True (Player.MagnetModeOn);
		Assert.NotNull (GameObject.Find ("MagnetAnim"));
		GameObject coin = new GameObject ("FarCoin");
		coin.transform.position = new Vector3 (2, 0, 0);
		// The Magnet piece sits on the player and is handed a coin 2 units away, which it must
		// bring in and count within 0.3 s.
		Piece<Magnet> ("Magnet", 0, Player.transform.position.y).coinToMove = coin;
		Program.Wait (0.3f);
		Assert.Null (GameObject.Find ("FarCoin"));
		Assert.Equal ("1", Get<GUIText> ("CoinText").text);
		Assert.Contains ("sound: coin", Printed);
		Program.Wait (3);
		Assert.False (Player.MagnetModeOn);
		Assert.Null (GameObject.Find ("MagnetAnim"));
	}

	[Fact]
	public void InvincibilityAndTheSmallCactusLastTheirDuration () {
		Invincible star = Piece<Invincible> ("Invincible", 0, -2);
		star.Duration = 1;
		star.child1 = new GameObject ("Glow1");
		star.child2 = new GameObject ("Glow2");
		CactusSmall cactus = Piece<CactusSmall> ("Cactus", 0, -2);
		cactus.Duration = 1;
		Host.Frame ();
		// Star and cactus are touched in the same frame: the player is invincible and keeps its
		// 0.45 scale.
		Assert.True (Player.invincible);
		Assert.NotNull (GameObject.Find ("InvincibleAnim"));
		Assert.Equal (0.45f, Player.transform.localScale.x);
		// With invincible cleared, a second cactus shrinks the player to 0.2; the flag is then set
		// back, and after 1.1 s both it and the 0.45 scale are restored.
		Player.invincible = false;
		Piece<CactusSmall> ("Cactus2", 0, Player.transform.position.y).Duration = 1;
		Host.Frame ();
		Player.invincible = true;
		Assert.Equal (0.2f, Player.transform.localScale.x);
		Program.Wait (1.1f);
		Assert.False (Player.invincible);
		Assert.Equal (0.45f, Player.transform.localScale.x);
		Player.transform.position = star.transform.position;
		Host.Frame ();
		Assert.False (Player.invincible);
	}

	[Fact]
	public void TheUmbrellaSlowsFallsForItsDurationAndASecondIsIgnored () {
		Umbrella umbrella = Piece<Umbrella> ("Umbrella", 0, -2);
		umbrella.velocity = 5;
		umbrella.duration = 1;
		// Caps the fall at -2 while the umbrella lasts, for 1 s.
		umbrella.velocityLimit = -2;
		Host.Frame ();
		Assert.True (Player.UmbrellaMode);
		Assert.NotNull (GameObject.Find ("UmbrellaUI"));
		// A second umbrella taken during the first stays in place unused, and a -6 fall is cut to
		// -2.
		Piece<Umbrella> ("Umbrella2", 0, Player.transform.position.y);
		Player.rigidbody2D.velocity = new Vector2 (0, -6);
		Host.Frame ();
		Assert.Equal (-2f, Player.rigidbody2D.velocity.y);
		Assert.NotNull (GameObject.Find ("Umbrella2"));
		Program.Wait (1);
		Assert.False (Player.UmbrellaMode);
		Assert.Null (GameObject.Find ("UmbrellaUI"));
		Player.rigidbody2D.velocity = new Vector2 (0, -6);
		Host.Frame ();
		Assert.True (Player.rigidbody2D.velocity.y < -5);
	}

	[Fact]
	public void ConstantPropellersGiveAnEightSecondPowerJump () {
		// Two frames run before the checks; after them the player rises at 12 with scale 0.7.
		Piece<ConstantPropellers> ("Propellers", 0, -2);
		Host.Frame ();
		Host.Frame ();
		Assert.True (Player.powerJumpModeActive);
		Assert.Equal (0.7f, Player.transform.localScale.x);
		Assert.NotNull (GameObject.Find ("SantaEffect"));
		Assert.Equal (12f, Player.rigidbody2D.velocity.y);
		Assert.Contains ("sound: specialBoost", Printed);
		float background = Get<Transform> ("Background").position.y;
		Program.Wait (1);
		// The background scrolls over 30 units in that second; by 8.2 s the mode, scale and effect
		// are back to normal.
		Assert.True (Get<Transform> ("Background").position.y - background > 30);
		Program.Wait (7.2f);
		Assert.False (Player.powerJumpModeActive);
		Assert.Equal (0.45f, Player.transform.localScale.x);
		Assert.Null (GameObject.Find ("SantaEffect"));
	}

	[Fact]
	public void DuringAPowerJumpOtherPickupsAreIgnored () {
		// With a power jump on, none of the four pickups takes effect and the scale stays 0.7.
		Player.hasCollectSuperJump = true;
		Player.powerJumpModeActive = true;
		Piece<MagnetSelf> ("MagnetSelf", 0, -2);
		Piece<Invincible> ("Invincible", 0, -2);
		Piece<CactusSmall> ("Cactus", 0, -2);
		Piece<Umbrella> ("Umbrella", 0, -2);
		Host.Frame ();
		Assert.False (Player.MagnetModeOn || Player.invincible || Player.UmbrellaMode);
		Assert.Equal (0.7f, Player.transform.localScale.x);
	}

	[Fact]
	public void EnemiesTakeALifeEachTheLastKillsThePlayer () {
		// A spike takes Life3 and gives a short invincibility that hides the sprite for under 0.15
		// s and ends by 2.15 s.
		Piece<Spike> ("Spike", 0, -2);
		Host.Frame ();
		Assert.Null (GameObject.Find ("Life3"));
		Assert.True (Player.invincible);
		Assert.False (Get<SpriteRenderer> ("Player").enabled);
		Program.Wait (0.15f);
		Assert.True (Get<SpriteRenderer> ("Player").enabled);
		Program.Wait (2);
		Assert.False (Player.invincible);
		// The moving enemy reaches the player within 2.1 s and takes Life2; the snail then takes
		// Life1 and kills the player.
		Moving<EnemyMove> ("EnemyMove", 0, -2);
		Program.Wait (2.1f);
		Assert.Null (GameObject.Find ("Life2"));
		Moving<Snail> ("Snail", 0, -2);
		Host.Frame ();
		Assert.Null (GameObject.Find ("Life1"));
		Assert.True (Player.dead);
		Assert.True (Player.GetComponent<Animator> ().GetBool ("death"));
		Assert.Contains ("sound: deathByEnemy", Printed);
	}

	[Fact]
	public void NoLifeIsLostInPowerJumpWhileInvincibleOrDead () {
		System.Func<string, Component>[] enemies = {
			name => Moving<EnemyMove> (name, 0, -2), name => Moving<EnemyMover> (name, 0, -2),
			name => Moving<Snail> (name, 0, -2), name => Piece<Spike> (name, 0, -2) };
		// Each kind of enemy gets a fresh scene. A, B and C, met in a power jump, while invincible
		// and while dead, leave Life3; only D, with all three off, takes it.
		foreach (System.Func<string, Component> enemy in enemies) {
			Load ("MainGame");
			Player.powerJumpModeActive = true;
			enemy ("A");
			Host.Frame ();
			Player.powerJumpModeActive = false;
			Player.invincible = true;
			enemy ("B");
			Host.Frame ();
			Player.invincible = false;
			Player.dead = true;
			enemy ("C");
			Host.Frame ();
			Assert.NotNull (GameObject.Find ("Life3"));
			Player.dead = false;
			enemy ("D");
			Host.Frame ();
			Assert.Null (GameObject.Find ("Life3"));
		}
	}

	[Fact]
	public void RotateKillsOutrightWithAFlipButNotInPowerJump () {
		Player.powerJumpModeActive = true;
		Moving<Rotate> ("Spinner", 0, -2);
		Host.Frame ();
		Assert.False (Player.dead);
		Player.powerJumpModeActive = false;
		// Even with invincible set, a Rotate kills, flips the player and spins itself at its x of
		// 90, without taking a life.
		Player.invincible = true;
		Moving<Rotate> ("Rotate", 0, -2).x = 90;
		Host.Frame ();
		Assert.True (Player.dead);
		Assert.True (Player.GetComponent<Animator> ().GetBool ("Flip"));
		Assert.Equal (90f, Get<Rigidbody2D> ("Rotate").angularVelocity);
		Assert.NotNull (GameObject.Find ("Life3"));
	}

	[Fact]
	public void MoversReverseEveryDurationAndEnemiesKeepTheirVelocity () {
		// Each mover is given 120 along x, yet the tests read -2 after two frames and 2 after 1.05
		// s, so the direction flips after each 1 s duration.
		Mover mover = Moving<Mover> ("Mover", 3, 5);
		mover.move = true;
		mover.velocity = new Vector2 (120, 0);
		mover.duration = 1;
		PadMover pad = Moving<PadMover> ("Pad", -3, 5);
		pad.velocityX = 120;
		pad.duration = 1;
		CartMover cart = Moving<CartMover> ("Cart", 0, 8);
		cart.velocityX = 120;
		cart.duration = 1;
		Snail snail = Moving<Snail> ("Snail", -3, 12);
		snail.move = true;
		snail.velocity = new Vector2 (120, 0);
		snail.duration = 1;
		Moving<EnemyMover> ("EnemyMover", 3, 10).velocity = new Vector2 (1, 0);
		Host.Frame ();
		Host.Frame ();
		foreach (string name in new[] { "Mover", "Pad", "Cart", "Snail" })
			Assert.Equal (-2f, Get<Rigidbody2D> (name).velocity.x, 3);
		Program.Wait (1.05f);
		foreach (string name in new[] { "Mover", "Pad", "Cart", "Snail" })
			Assert.Equal (2f, Get<Rigidbody2D> (name).velocity.x, 3);
		Assert.Equal (1f, Get<Rigidbody2D> ("EnemyMover").velocity.x);
		Assert.True (Get<Transform> ("EnemyMover").position.x > 4);
	}

	[Fact]
	public void GravityPullsTheBodiesInRange () {
		Rigidbody2D planet = Moving<Gravity> ("Planet", 3, 20).rigidbody2D;
		planet.mass = 3;
		Rigidbody2D rock = Moving<Spike> ("Rock", 0, 20).rigidbody2D;
		// The rock is made dynamic so gravity can move it; the kinematic planet at x 3 pulls it to
		// the right and does not move itself.
		rock.isKinematic = false;
		Host.Frame ();
		Host.Frame ();
		Assert.True (rock.velocity.x > 0);
		Assert.Equal (0f, planet.velocity.x);
	}

	[Fact]
	public void TheBackgroundScrollsAndWrapsUpAndThePauseButtonKeepsToItsEdge () {
		Transform background = Get<Transform> ("Background");
		// -17.5 is low enough to wrap: in one frame the background jumps to between 23.5 and 25.5.
		background.position = new Vector3 (0, -17.5f, 0);
		Host.Frame ();
		float wrapped = background.position.y;
		Assert.InRange (wrapped, 23.5f, 25.5f);
		// With the player barely rising, the background still climbs 10 units in 1 s, and the
		// pause button sits at (3, 5.95).
		Player.rigidbody2D.velocity = new Vector2 (0, 0.01f);
		Program.Wait (1);
		Assert.Equal (wrapped + 10, background.position.y, 1);
		Assert.Equal (5.95f, Get<Transform> ("Pause").position.y, 3);
		Assert.Equal (3f, Get<Transform> ("Pause").position.x);
	}
}
