using UnityEngine;

public class CartMover : MonoBehaviour {

	public float velocityX;

	public float duration;
	// Use this for initialization
	void Start () {

		// The first flip runs at start, so carts begin opposite to velocityX's sign.
		InvokeRepeating ("VelocityInverter",0,duration);
	
	}

	void VelocityInverter() {
		velocityX = -velocityX;

	}
	// Update is called once per frame
	void Update () {
		rigidbody2D.velocity = new Vector2(velocityX/60f,0);
		rigidbody2D.angularVelocity = velocityX;

	
	}
}
