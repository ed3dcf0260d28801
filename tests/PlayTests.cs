/*
 * Checks MainGame from launch to game over: the held start and boost, steering and the side wrap,
 * the stacking of level pieces, falling out, the destroyer's stored scores, pausing and the
 * banner. Each test loads MainGame in its constructor and moves time on with Program's waits, keys
 * and commands.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest {

	public PlayTests () {
		Load ("MainGame");
	}

	[Fact]
	public void ThePlayerWaitsThenLaunchesWithTheBoostAndTheCameraFollows () {
		Assert.True (Player.rigidbody2D.isKinematic);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal ("0", Get<GUIText> ("CoinText").text);
		Assert.Equal ("0", Get<GUIText> ("StarText").text);
		// The start boost sounds between 4.65 and 4.75 s; by 5.05 s the player is dynamic and
		// rising at 10.
		Program.Wait (4.65f);
		Assert.DoesNotContain ("startBoost", Printed);
		Program.Wait (0.1f);
		Assert.Contains ("sound: startBoost", Printed);
		Program.Wait (0.3f);
		Assert.False (Player.rigidbody2D.isKinematic);
		Assert.Equal (10f, Player.rigidbody2D.velocity.y);
		Assert.NotNull (GameObject.Find ("SantaEffect"));
		Program.Wait (1);
		Assert.Equal ("Foreground", Get<Renderer> ("SantaEffect").sortingLayerName);
		Assert.True (Get<Transform> ("Main Camera").position.y > 2);
		// The boost effect is gone by 7.55 s.
		Program.Wait (1.5f);
		Assert.Null (GameObject.Find ("SantaEffect"));
	}

	[Fact]
	public void KeysAndTiltSteerAndTheSidesWrap () {
		Transform player = Player.transform;
		// Keys move the player 4 units a second: 0.5 s of d from 0 reaches 2, then 1 s of a
		// reaches -2.
		Program.Key ("d", 0.5f);
		Assert.Equal (2f, player.position.x, 1);
		Program.Key ("a", 1);
		Assert.Equal (-2f, player.position.x, 1);
		// Tilt 0.5 for 0.1 s moves the player from -2 to -1.1.
		Program.Command ("tilt 0.5");
		Program.Wait (0.1f);
		Assert.Equal (-1.1f, player.position.x, 1);
		Program.Command ("tilt 0");
		// Past the right side at 3.9 the player reappears at -3.8; past the left at -3.95 it
		// reappears at 3.6.
		player.position = new Vector3 (3.9f, 0, 0);
		Host.Frame ();
		Assert.Equal (-3.8f, player.position.x, 3);
		player.position = new Vector3 (-3.95f, 0, 0);
		Host.Frame ();
		Assert.Equal (3.6f, player.position.x, 3);
	}

	[Fact]
	public void OnAFourByThreeScreenTheBoundaryIsWider () {
		Screen.width = 768;
		Screen.height = 1024;
		// Reloaded so the scene starts with the 768 by 1024 screen; x 4 is now inside, and 4.3
		// wraps to -4.2.
		Load ("MainGame");
		Player.transform.position = new Vector3 (4f, 0, 0);
		Host.Frame ();
		Assert.Equal (4f, Player.transform.position.x);
		Player.transform.position = new Vector3 (4.3f, 0, 0);
		Host.Frame ();
		Assert.Equal (-4.2f, Player.transform.position.x, 3);
	}

	[Fact]
	public void APieceIsStackedEveryTenUnitsLevelZeroFirst () {
		Player.transform.position = new Vector3 (0, 115, 0);
		Program.Wait (0.5f);
		for (int height = 0; height <= 120; height += 10) {
			// Pieces sit at whole multiples of 10, so the exact float match holds; the index is
			// the text between Level and the parenthesis, so a name such as Level7(…) gives 7.
			GameObject piece = Host.objects.Find (g => g.transform.position.y == height && g.name.StartsWith ("Level"));
			int index = int.Parse (piece.name.Substring (5, piece.name.IndexOf ('(') - 5));
			if (height <= 20)
				Assert.Equal (0, index);
			else
				Assert.InRange (index, 1, 23);
		}
		// Heights 0 to 120 in steps of 10 give 13 pieces, with Level0 at 0, 10 and 20.
		Assert.Equal (13, Host.objects.FindAll (g => g.name.StartsWith ("Level")).Count);
	}

	[Fact]
	public void FallingOutStoresTheScoresAndLoadsGameOver () {
		// Without steering, the player falls out within 12 s.
		Program.Wait (12);
		Assert.Contains ("sound: deathByMiss", Printed);
		Assert.True (PlayerPrefs.GetInt ("Distance") > 10);
		Assert.Equal ("GameOverScene", Application.loadedLevelName);
	}

	[Fact]
	public void TheDestroyerStoresTheCountsAndTheHeightTakenEachSecond () {
		// After 1.1 s at a height of 12.9, the stored distance becomes 12.
		Player.transform.position = new Vector3 (0, 12.9f, 0);
		Player.coinScore = 2;
		Player.starScore = 5;
		Program.Wait (1.1f);
		// When the player is already dead, reaching the destroyer stores the scores without the
		// miss sound, and GameOverScene follows 0.9 to 1.1 s later.
		Player.dead = true;
		Player.transform.position = Get<Transform> ("CharacterDestroyer").position;
		Host.Frame ();
		Assert.DoesNotContain ("deathByMiss", Printed);
		Assert.Equal (12, PlayerPrefs.GetInt ("Distance"));
		Assert.Equal (2, PlayerPrefs.GetInt ("CoinScore"));
		Assert.Equal (5, PlayerPrefs.GetInt ("StarScore"));
		Program.Wait (0.9f);
		Assert.Equal ("MainGame", Application.loadedLevelName);
		Program.Wait (0.2f);
		Assert.Equal ("GameOverScene", Application.loadedLevelName);
	}

	[Fact]
	public void PauseStopsTimeUntilPlayAndHomeReturnsAtNormalSpeed () {
		Program.Tap ("Pause");
		Assert.Equal (0f, Time.timeScale);
		Assert.NotNull (GameObject.Find ("PauseUI"));
		// 6 s of pause runs past the 4.75 s launch, yet the player stays kinematic.
		Program.Wait (6);
		Assert.True (Player.rigidbody2D.isKinematic);
		Program.Tap ("Resume");
		Assert.Equal (1f, Time.timeScale);
		Assert.Null (GameObject.Find ("PauseUI"));
		Program.Key ("Escape", 0);
		Assert.Equal (0f, Time.timeScale);
		Program.Tap ("Home");
		Assert.Equal ("StartScreen", Application.loadedLevelName);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void SendingTheAppAwayPausesIt () {
		Program.Command ("background");
		Assert.Equal (0f, Time.timeScale);
		Assert.NotNull (GameObject.Find ("PauseUI"));
	}

	[Fact]
	public void MainGameLoadsABannerAtTheBottomAndDestroysItWithTheScene () {
		Assert.Contains ("banner: ca-app-pub-0000000000000000/0000000000 320x50 at Bottom, request loaded", Printed);
		Assert.DoesNotContain ("destroyed", Printed);
		Load ("MainGame");
		Assert.Contains ("banner: ca-app-pub-0000000000000000/0000000000 destroyed", Printed);
	}
}
