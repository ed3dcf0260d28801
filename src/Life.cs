/*
 * Counts three lives and removes one life icon per call to Subtractlife. The first two losses make
 * the player invincible and make the sprite blink for BlinkDuration. The third plays the death
 * animation, marks TapToJump dead and plays the death sound through LevelGeneratorScript.
 */
using UnityEngine;
using System.Collections;

public class Life : MonoBehaviour {
	
	public  GameObject life1;
	public  GameObject life2;
	public  GameObject life3;
	public	GameObject player;
	public  SpriteRenderer playerSprite;
	private int lives = 3;
	public 	float waitTime;
	public 	float BlinkDuration;
	
	void Start () {
	}
	
	public void Subtractlife(){
		// Calls after lives reaches 0 match no branch and change nothing visible.
		lives -= 1;
		if (lives == 2){
			Destroy(life3);
			StartBlinking();
		}
		else if(lives == 1){
			Destroy(life2);
			StartBlinking();
		}
		else if(lives == 0){
			Destroy(life1);
			Animator anim =  player.GetComponent<Animator>();
			anim.SetTrigger("death");
			TapToJump tapScript  = player.GetComponent<TapToJump>();
			tapScript.dead=true;
			LevelGeneratorScript levelGenScript = Camera.main.GetComponent<LevelGeneratorScript>();
        	levelGenScript.PlayDeathByEnemySound();
		}
	}
	
	private void StartBlinking(){
		TapToJump tapScript  = player.GetComponent<TapToJump>();
		tapScript.invincible=true;
		// Repeats every waitTime*2, so the sprite is hidden for waitTime and then shown for
		// waitTime. With waitTime 0.1, each cycle lasts 0.2 s.
		InvokeRepeating("BlinkCoRoutine",0f, waitTime*2);
		Invoke("StopBlinking",BlinkDuration);
	}
	
	private void StopBlinking(){
		TapToJump tapScript  = player.GetComponent<TapToJump>();
		tapScript.invincible=false;
		// With no arguments this cancels every pending Invoke on this behaviour, which stops the
		// repeating blink. A Blink coroutine already running still finishes and shows the sprite
		// again.
		CancelInvoke();
	}
	
	private void BlinkCoRoutine () {
	   StartCoroutine(Blink());
	}
	
	IEnumerator Blink () {
	   playerSprite.enabled=false;
	   yield return new WaitForSeconds(waitTime);
	   playerSprite.enabled=true;
	}
}
