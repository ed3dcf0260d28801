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
	  // Scaled by deltaTime: at 60 fps a velocity of 120 gives 2 units/s.
	  rigidbody2D.velocity = new Vector2(velocity.x*Time.deltaTime , velocity.y*Time.deltaTime);
	}
}
