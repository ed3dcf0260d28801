/*
 * Pulls a coin to the player while TapToJump's MagnetModeOn flag is set. When the player enters
 * this trigger, coinToMove glides over 0.15 s to where the player stood at contact. The coroutine
 * then adds one to coinScore, plays the coin sound and destroys the coin.
 */
using UnityEngine;
using System.Collections;

public class Magnet : MonoBehaviour {
	
	private TapToJump playerScript;
	private LevelGeneratorScript levelGeneratorScript;
	public	GameObject coinToMove;
	private GameObject player;

	
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		playerScript=player.GetComponent<TapToJump>();
		InvokeRepeating("CheckIfIMagnetModeIsOn" , 0f , .5f);
	}
	
	private bool CheckIfIMagnetModeIsOn () {
		playerScript=player.GetComponent<TapToJump>();
		if (playerScript.MagnetModeOn){
			return true;
		}
		return false;
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if (playerScript.MagnetModeOn && other.gameObject.tag=="Player"){
			// Fetched here because GeneralCoinInput needs it once the move ends.
			levelGeneratorScript= Camera.main.GetComponent<LevelGeneratorScript>(); 
			StartCoroutine(MoveOverTime(coinToMove.transform , other.transform.position , .15f));	
			
			}
	}
	
	IEnumerator MoveOverTime (Transform theTransform , Vector3 endPosition , float  timeToMove){
		// i grows by deltaTime/timeToMove, so with 0.15 s it reaches 1 after about 0.15 s at any
		// frame rate. The target is fixed at entry and does not follow the player.
		var rate =1.0f/timeToMove;
		var i=0.0f;
		Vector3 startPosition = theTransform.position;
		while (i<1.0f){
			theTransform.position= Vector3.Lerp(startPosition , endPosition , i);
			i+=rate*Time.deltaTime;
			yield return null;
		}
		// Snaps exactly to the target, since the last Lerp step may stop short of 1.
		theTransform.position=endPosition;
		GeneralCoinInput();
	}
	
	private void GeneralCoinInput () {
		playerScript.coinScore=playerScript.coinScore+1;
		levelGeneratorScript.PlayCoinSound();
		Destroy(coinToMove);	
	}
}
