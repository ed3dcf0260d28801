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
	  // In units per second, the same at any frame rate.
	  rigidbody2D.velocity = new Vector2(velocity.x , velocity.y);
	}
}
