using UnityEngine;

public class Mover : MonoBehaviour {

	public bool move;
	public Vector2 velocity;
	public float duration;

	void Start () {
	  if(move){
	    // The first inversion fires at 0 s, so motion starts opposite to the set velocity.
	    InvokeRepeating("VelocityInverter" , 0f , duration);
	  }
	}
	
	private void VelocityInverter () {
		velocity=-velocity;
	}
	
	void Update () {
	  // A velocity of 120 gives 2 units/s at any frame rate, as it did at 60 fps.
	  rigidbody2D.velocity = new Vector2(velocity.x/60f , velocity.y/60f);
	}
}
