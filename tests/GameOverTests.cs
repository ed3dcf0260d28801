/*
 * Checks the game-over scene: the score built from the stored coin, star and distance values, the
 * buttons and Escape that leave the scene, and when the rating prompt appears and what its answers
 * store. Each Visit loads the scene anew and runs one frame, so a test that has left the scene
 * calls Visit again before its next step.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : GameTest {

	static void Visit () {
		Load ("GameOverScene");
	}

	// A touch that begins off the button, slides onto it and ends there.
	static void SlideOnto (string button) {
		Vector2 point = Program.ScreenPoint (button).Value;
		// Begins 200 pixels to the right, away from the button, so only the end of the touch lands
		// on it.
		Program.Press (point + new Vector2 (200, 0), TouchPhase.Began);
		Program.Press (point, TouchPhase.Ended);
		// Leaves no touch behind for later frames.
		Input.touches = new Touch[0];
	}

	[Fact]
	public void TheScoreIsFourPerCoinPlusStarsPlusDistanceAndTheButtonsLoad () {
		// 10 coins count 4 each, so 40 + 3 stars + 120 distance = 163.
		PlayerPrefs.SetInt ("CoinScore", 10);
		PlayerPrefs.SetInt ("StarScore", 3);
		PlayerPrefs.SetInt ("Distance", 120);
		Visit ();
		Assert.Equal ("163", Get<GUIText> ("Score").text);
		Assert.Equal ("120", Get<GUIText> ("Distance").text);
		Assert.Equal ("10", Get<GUIText> ("Coins").text);
		Assert.Equal (72, Get<GUIText> ("Score").fontSize);
		Program.Tap ("Replay");
		Assert.Contains ("sound: click", Printed);
		Assert.Equal ("MainGame", Application.loadedLevelName);
		Visit ();
		Program.Tap ("Home");
		Assert.Equal ("StartScreen", Application.loadedLevelName);
		Visit ();
		// Escape gives the same result as Home.
		Program.Key ("Escape", 0);
		Assert.Equal ("StartScreen", Application.loadedLevelName);
	}

	[Fact]
	public void ThePromptShowsOnTheFourthVisitAndEveryFifthAfter () {
		for (int visit = 1; visit <= 3; visit++) {
			Visit ();
			Assert.Null (GameObject.Find ("RateIt"));
		}
		Visit ();
		Assert.NotNull (GameObject.Find ("RateIt"));
		Assert.False (Get<GUIText> ("Score").enabled);
		SlideOnto ("RemindMeLater");
		Assert.Null (GameObject.Find ("RateIt"));
		Assert.True (Get<GUIText> ("Score").enabled);
		Assert.False (PlayerPrefs.HasKey ("mustNotShowRateIt") || PlayerPrefs.HasKey ("alreadyRated"));
		// With the prompt at visit 4, visits 5 to 8 stay clear and visit 9 brings it back.
		for (int visit = 5; visit <= 8; visit++) {
			Visit ();
			Assert.Null (GameObject.Find ("RateIt"));
		}
		Visit ();
		Assert.NotNull (GameObject.Find ("RateIt"));
	}

	[Theory]
	[InlineData ("NoThanks", "mustNotShowRateIt", false)]
	[InlineData ("RateNow", "alreadyRated", true)]
	public void EitherStoredAnswerStopsThePromptForGood (string button, string key, bool slide) {
		PlayerPrefs.SetInt ("noOfTimesPlayed", 4);
		Visit ();
		if (slide)
			SlideOnto (button);
		else
			Program.Tap (button);
		Assert.True (PlayerPrefs.HasKey (key));
		Assert.True (Get<GUIText> ("Score").enabled);
		Assert.Equal (button == "RateNow", Printed.Contains ("url: https://play.google.com/store"));
		// 9 is a prompt visit by the schedule above, so no RateIt here shows that the stored key
		// stops it.
		PlayerPrefs.SetInt ("noOfTimesPlayed", 9);
		Visit ();
		Assert.Null (GameObject.Find ("RateIt"));
	}
}
