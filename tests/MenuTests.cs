using UnityEngine;
using Xunit;

public class MenuTests : GameTest {

	[Fact]
	public void SplashPlaysTheIntroFadesTheLogoThenLoadsStartScreen () {
		Load ("SplashScreen");
		Assert.Contains ("sound: intro at volume 1", Printed);
		// The logo stays opaque until 0.9 s and is fading by 1.1 s, and StartScreen is loaded by
		// 3.1 s in all.
		Program.Wait (0.9f);
		Assert.Equal (1f, Get<SpriteRenderer> ("Logo").color.a);
		Program.Wait (0.2f);
		Assert.True (Get<SpriteRenderer> ("Logo").color.a < 1);
		Program.Wait (2);
		Assert.Equal ("StartScreen", Application.loadedLevelName);
	}

	[Fact]
	public void PlayShrinksWhilePressedAndLoadsMainGameOnRelease () {
		Load ("StartScreen");
		Vector2 play = Program.ScreenPoint ("Play").Value;
		Program.Press (play, TouchPhase.Began);
		// 0.55 while held; 0.65, as the next test shows, is the button's scale at rest.
		Assert.Equal (0.55f, Get<Transform> ("Play").localScale.x);
		Program.Press (play, TouchPhase.Ended);
		Assert.Contains ("sound: click", Printed);
		Assert.Equal ("MainGame", Application.loadedLevelName);
	}

	[Fact]
	public void ATouchEndingOffTheButtonOnlyRestoresItsScale () {
		Load ("StartScreen");
		Program.Press (Program.ScreenPoint ("Play").Value, TouchPhase.Began);
		// Ends the same touch away from the button.
		Program.Press (new Vector2 (10, 10), TouchPhase.Ended);
		Assert.Equal (0.65f, Get<Transform> ("Play").localScale.x);
		Assert.Equal ("StartScreen", Application.loadedLevelName);
		Assert.DoesNotContain ("sound: click", Printed);
	}

	[Fact]
	public void OptionsOpensTheMenuCloseHidesItEscapeQuits () {
		Load ("StartScreen");
		Assert.Null (GameObject.Find ("Close"));
		Program.Tap ("Options");
		Assert.NotNull (GameObject.Find ("Close"));
		Assert.Contains ("sound: click", Printed);
		Program.Tap ("Close");
		Assert.Null (GameObject.Find ("Close"));
		// Escape on the start screen quits rather than loading a scene.
		Program.Key ("Escape", 0);
		Assert.True (Host.quit);
	}

	[Fact]
	public void MusicToggleFlipsTheStoredValueTheFlagsAndTheVolume () {
		Load ("StartScreen");
		AudioSource music = Get<AudioSource> ("Main Camera");
		// Empty PlayerPrefs read as music on, at volume 0.3.
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		Assert.Equal (0.3f, music.volume);
		Program.Wait (1.1f);
		Assert.Contains ("music: music at volume 0.3", Printed);
		Program.Tap ("Options");
		Program.Tap ("MusicToggle");
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
		Assert.Equal (0f, music.volume);
		Assert.True (Get<Animator> ("MusicToggle").GetBool ("SoundOff"));
		Program.Tap ("MusicToggle");
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		Assert.Equal (0.3f, music.volume);
		Assert.True (Get<Animator> ("MusicToggle").GetBool ("SoundOn"));
	}

	[Fact]
	public void AStoredSettingIsAppliedAtSceneStart () {
		PlayerPrefs.SetInt ("music", 0);
		PlayerPrefs.SetInt ("sfx", 0);
		Load ("StartScreen");
		Program.Tap ("Options");
		// One more frame after opening the menu, before its volume and toggle flags are read.
		Host.Frame ();
		Assert.Equal (0f, Get<AudioSource> ("Main Camera").volume);
		Assert.Equal (0f, Get<AudioSource> ("Options").volume);
		Assert.True (Get<Animator> ("MusicToggle").GetBool ("SoundOff"));
		// The sfx toggle's flag is musicOff, not SoundOff.
		Assert.True (Get<Animator> ("SfxToggle").GetBool ("musicOff"));
		Load ("MainGame");
		Assert.Equal (0f, Get<AudioSource> ("Main Camera").volume);
	}

	[Fact]
	public void SfxToggleSilencesTheClicks () {
		Load ("StartScreen");
		Program.Tap ("Options");
		Program.Tap ("SfxToggle");
		Assert.Equal (0, PlayerPrefs.GetInt ("sfx"));
		Assert.True (Get<Animator> ("SfxToggle").GetBool ("musicOff"));
		Program.Tap ("Close");
		// With sfx off the click is still printed, only at volume 0.
		Assert.Contains ("sound: click at volume 0", Printed);
		Program.Tap ("Options");
		Program.Tap ("SfxToggle");
		Assert.Equal (1, PlayerPrefs.GetInt ("sfx"));
		Assert.Equal (1f, Get<AudioSource> ("Options").volume);
	}

	[Fact]
	public void CreditsOpensLinksAndReturns () {
		Load ("StartScreen");
		Program.Tap ("Help");
		Assert.Equal ("CreditsPage", Application.loadedLevelName);
		Program.Tap ("Twitter");
		Assert.Contains ("url: https://example.com/twitter", Printed);
		Program.Tap ("WebLink");
		// Strips carriage returns and splits into lines so that exactly one whole line must equal
		// the site's URL; the longer twitter line does not match it.
		Assert.Single (Printed.Replace ("\r", "").Split ('\n'), "url: https://example.com");
		Program.Tap ("Back");
		Assert.Equal ("StartScreen", Application.loadedLevelName);
		Program.Tap ("Help");
		Program.Key ("Escape", 0);
		Assert.Equal ("StartScreen", Application.loadedLevelName);
	}

	[Fact]
	public void RateOnTheHomePageStoresAlreadyRatedAndOpensTheStore () {
		Load ("StartScreen");
		Program.Tap ("Rate");
		Assert.True (PlayerPrefs.HasKey ("alreadyRated"));
		// Exactly one line opens the store, so the tap opens it once.
		Assert.Single (Printed.Replace ("\r", "").Split ('\n'), "url: https://play.google.com/store/apps/details?id=com.example.jumpgame&hl=en");
	}
}
