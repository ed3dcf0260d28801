/*
 * Reads the coin, star and distance values stored in PlayerPrefs, shows them with a weighted total
 * score, and sizes the three texts to the screen width. It also keeps a play counter in
 * PlayerPrefs. Every fifth count it shows the rate-it object and hides the score texts, unless a
 * "mustNotShowRateIt" or "alreadyRated" key exists; ActivateGUI shows them again. Escape loads
 * "StartScreen".
 */
using UnityEngine;

public class FinalScoreDisplay : MonoBehaviour {

	public GUIText 		scoreText;
	public GUIText		distanceGUI;
	public GUIText		coinGUI;
	public GameObject	rateIt;
	public int 			finalScore;
	private double 		aspectRatio;
	public AudioClip[] 	audioClipArray;
	private AudioClip	buttonSound;
	private AudioClip	wellDone;
	public static string screenshotFilename="/tmp/someScreenshot.png";
	
	public void playButtonSound () {
		audio.PlayOneShot(buttonSound);
	}
	
	/// <summary>
	/// On a first run the key is created as 1 and then incremented, so the stored count is 2. The
	/// prompt appears when the incremented count is 5, 10, 15 and so on.
	/// </summary>
	private void HandleRateItPlayerPreferences () {
	    if(!PlayerPrefs.HasKey("noOfTimesPlayed")){
	        PlayerPrefs.SetInt("noOfTimesPlayed", 1);
	    }
	   
	    if(PlayerPrefs.HasKey("noOfTimesPlayed")){
	        int count=PlayerPrefs.GetInt("noOfTimesPlayed");
	        count+=1;
	       
	        PlayerPrefs.SetInt("noOfTimesPlayed", count);
	       
	       
	        if((!PlayerPrefs.HasKey("mustNotShowRateIt" )) && (!PlayerPrefs.HasKey("alreadyRated" )) && (count%5==0)){
	        	 rateIt.SetActive(true);
	        	 DeactivateGUI();
	        }
	    } 
	}
	
	
	void Start () {
		rateIt.SetActive(false);
		// audioClipArray must hold at least two clips: index 0 for the button and index 1 for well
		// done.
		buttonSound	= audioClipArray[0];
		wellDone	= audioClipArray[1];
		Invoke("HandleRateItPlayerPreferences" , 0f);
		int coinScore		= PlayerPrefs.GetInt("CoinScore");
		coinGUI.text	= coinScore.ToString();
		int starScore		= PlayerPrefs.GetInt("StarScore");
		int distance		= PlayerPrefs.GetInt("Distance");
		distanceGUI.text	= distance.ToString();
		// Coins weigh four times as much as stars. Example: 10 coins, 3 stars and distance 120
		// give 40 + 3 + 120 = 163.
		finalScore			= (coinScore*4) + (starScore*1) + distance;
		scoreText.text		= finalScore.ToString();
		string scoreString 	= finalScore.ToString();
		string scoreMessage	= "my score :" + scoreString+"!";
		HandleFontSize();
	}
	
	void Update () {
		 if(Input.GetKey(KeyCode.Escape)){ 
		 	Application.LoadLevel ("StartScreen");
    }
	}
	
	private void DeactivateGUI () {
		scoreText.enabled 	= false;
		distanceGUI.enabled	= false;
		coinGUI.enabled		= false;
	}
	
	public void ActivateGUI () {
		scoreText.enabled 	= true;
		distanceGUI.enabled	= true;
		coinGUI.enabled		= true;
	}
	
	private void HandleFontSize () {
		// Integer division, so a 1080-pixel-wide screen gives font size 108.
		scoreText.fontSize		= (Screen.width)/10;
		distanceGUI.fontSize	= (Screen.width)/10;
		coinGUI.fontSize		= (Screen.width)/10;
	}
}
