/*
 * Builds the level as a vertical column of segment prefabs loaded from Resources, spaced 10 units
 * apart, and places one new segment each frame the player climbs past the height threshold. The
 * height of the next segment chooses the mix of Easy, Medium, Hard and VeryHard folders. The same
 * object owns the AudioSource that other scripts use through the Play methods for shared sound
 * effects, with each clip taken by fixed index from audioClipArray. Update relies on Start having
 * found the player and set the starting heights.
 */
using UnityEngine;

public class LevelGeneratorScript : MonoBehaviour {
	
	private GameObject 	character;
	/// <summary>
	/// Height the player must be above before the next segment spawns. It starts at -10, so the
	/// first segment is placed on the first frame.
	/// </summary>
	private float 		yBottom;
	private float 		yTop;
	private int			index;
	/// <summary>
	/// World y of the next segment. It starts at 0 and advances by 10 with each spawn.
	/// </summary>
	private float 		position;
	private int 		previousIndex=99;
	/// <summary>
	/// Needs 18 clips, in the index order assigned in Start.
	/// </summary>
	public AudioClip[] 		audioClipArray;
	private AudioClip 		padSound;
	private AudioClip 		coinSound;
	private AudioClip 		greenColSound;
	private AudioClip 		yellowColSound;
	private AudioClip 		blueColSound;
	private AudioClip 		catapultSound;
	private AudioClip		rubberBandSound;
	private AudioClip		brokenPadSound;
	private AudioClip		startBoostSound;
	private AudioClip		specialBoostSound;
	private AudioClip		deathByEnemySound;
	private AudioClip		deathByMissSound;
	private AudioClip		voice1;
	private AudioClip		voice2;
	private AudioClip		voice3;
	private AudioClip		voice4;
	private AudioClip		voice5;
	private AudioClip		voice6;
	
	public void PlayNormalPadSound () {
		audio.PlayOneShot(padSound);
	}
	
	public void PlayCoinSound () {
		audio.PlayOneShot(coinSound);
	}
	
	public void PlayGreenColSound () {
		audio.PlayOneShot(greenColSound);
	}
	
	public void PlayYellowColSound () {
		audio.PlayOneShot(yellowColSound);
	}
	
	public void PlayBlueColSound () {
		audio.PlayOneShot(blueColSound);
	}
	
	public void PlayCatapultSound () {
		audio.PlayOneShot(catapultSound);
	}
	
	public void PlayRubberBandSound () {
		audio.PlayOneShot(rubberBandSound);
	}
	
	public void PlayBrokenPadSound () {
		audio.PlayOneShot(brokenPadSound);
	}
	
	public void PlayStartBoostSound () {
		audio.PlayOneShot(startBoostSound);
	}
	
	public void PlaySpecialBoostSound () {
		audio.PlayOneShot(specialBoostSound);
	}
	
	public void PlayDeathByEnemySound () {
		audio.PlayOneShot(deathByEnemySound);
	}
	
	public void PlayDeathByMissSound () {
		audio.PlayOneShot(deathByMissSound);
	}
	
	public void PlayRandomBandSound () {
		// The integer overload excludes its maximum, so the value is 0 to 5 and picks one of six
		// voice clips.
		int randomVoice =Random.Range(0, 6);
		if (randomVoice==0){
			audio.PlayOneShot(voice1);
		}
		if (randomVoice==1){
			audio.PlayOneShot(voice2);
		}
		if (randomVoice==2){
			audio.PlayOneShot(voice3);
		}
		if (randomVoice==3){
			audio.PlayOneShot(voice4);
		}
		if (randomVoice==4){
			audio.PlayOneShot(voice5);
		}
		if (randomVoice==5){
			audio.PlayOneShot(voice6);
		}
	}
	
	void Awake () {
        Application.targetFrameRate = 60;
    }
	
	
	void Start () {
		// Keeps the screen from dimming during play, since the player may go a while without
		// input.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		padSound			= audioClipArray[0];
		coinSound			= audioClipArray[1];
		greenColSound		= audioClipArray[2];
		// Index 3 is the blue clip and index 4 the yellow, so the inspector order must follow
		// these assignments, not the field declaration order.
		blueColSound		= audioClipArray[3]; 
		yellowColSound		= audioClipArray[4]; 
		catapultSound		= audioClipArray[5]; 
		rubberBandSound		= audioClipArray[6]; 
		brokenPadSound		= audioClipArray[7]; 
		startBoostSound		= audioClipArray[8]; 
		specialBoostSound	= audioClipArray[9]; 
		deathByEnemySound	= audioClipArray[10]; 
		deathByMissSound	= audioClipArray[11];
		voice1				= audioClipArray[12]; 
		voice2				= audioClipArray[13]; 
		voice3				= audioClipArray[14]; 
		voice4				= audioClipArray[15]; 
		voice5				= audioClipArray[16]; 
		voice6				= audioClipArray[17]; 
		character			= GameObject.FindGameObjectWithTag("Player");
		position			= 0f;
		yBottom 			= -10f;
		yTop				= 0f;
	}
	
	void Update () {
			// Trace: position 0 and yBottom -10 place a segment at 0, then position becomes 10 and
			// yBottom 0. A player above 0 places one at 10, and yBottom becomes 10. Each new
			// segment therefore appears 10 units above the last one once the player passes that
			// last one.
			if (character.transform.position.y > yBottom){
			if (position<30f){
				// The integer range excludes 1, so index is always 0 and the segments at 0, 10 and
				// 20 are all Easy/Level0.
				index = Random.Range (0, 1);
				string loadString = "Prefabs/LevelDesign/Easy/Level"+index.ToString();
				GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
				newPlatform.transform.position = new Vector3 (0f ,position, 0f);
				previousIndex=index;
					
			} else if (position>30f && position <130f){
				// Easy prefabs Level1 to Level23.
				index = Random.Range (1, 24);
				string loadString = "Prefabs/LevelDesign/Easy/Level"+index.ToString();
				GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
				newPlatform.transform.position = new Vector3 (0f ,position, 0f);
				previousIndex=index;
				
			} else if (position>130f && position <300f){
				// selectOne is 1 to 3, so one third Easy and two thirds Medium.
				int selectOne=Random.Range (1,4);
				if (selectOne==1){
					index = Random.Range (1, 24);
					string loadString = "Prefabs/LevelDesign/Easy/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				} else {

					index = Random.Range (1, 24);
					string loadString = "Prefabs/LevelDesign/Medium/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				}
			} else if (position>300 && position <500){
				// selectOne is 1 to 6: 1/6 Easy, 1/6 Hard (Level1 to Level15), and the other 4/6
				// Medium.
				int selectOne=Random.Range (1,7);
				if (selectOne==1){
					index = Random.Range (1, 24);
					string loadString = "Prefabs/LevelDesign/Easy/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				} else if (selectOne==2) {
					index = Random.Range (1, 16);	
					string loadString = "Prefabs/LevelDesign/Hard/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;				
				} else {

					index = Random.Range (1, 24);
					string loadString = "Prefabs/LevelDesign/Medium/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				}
			} else if (position>500 && position <700){
				// selectOne is 1 to 10: 10% Easy, 30% Medium and 60% Hard.
				int selectOne=Random.Range (1,11);
				if (selectOne==1){
					index = Random.Range (1, 24);			
					string loadString = "Prefabs/LevelDesign/Easy/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				} else if (selectOne ==2 || selectOne==3 || selectOne ==4){
					index = Random.Range (1, 24);			
					string loadString = "Prefabs/LevelDesign/Medium/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				} else {
					index = Random.Range (1, 16);
					string loadString = "Prefabs/LevelDesign/Hard/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				}	
			} else if (position>700f){
				// selectOne is 1 to 3 with equal shares of Medium, Hard and VeryHard. VeryHard has
				// Level1 to Level6.
				int selectOne=Random.Range (1,4);
				if (selectOne==1){
					index = Random.Range (1, 24);			
					string loadString = "Prefabs/LevelDesign/Medium/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				}
				if (selectOne==2){
					index = Random.Range (1, 16);
					string loadString = "Prefabs/LevelDesign/Hard/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				}
				if (selectOne==3){
					index = Random.Range (1, 7);
					string loadString = "Prefabs/LevelDesign/VeryHard/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
				}
			} else{
					index = Random.Range (1, 24);
					string loadString = "Prefabs/LevelDesign/Medium/Level"+index.ToString();
					GameObject newPlatform = (GameObject)Instantiate(Resources.Load(loadString));
					newPlatform.transform.position = new Vector3 (0f ,position, 0f);
					previousIndex=index;
			}
			// Moves the threshold up together with the spawn point, so only one segment is placed
			// per crossing.
			position+=10f;
			yBottom= position-10f;
			yTop+=10f;
		}
	}
}
