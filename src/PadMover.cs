/*
 * Moves a pad horizontally, reversing direction every duration seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class PadMover : MonoBehaviour 
{
    public float velocityX;
    public float duration;
    

	void Start () 
	{    
        // A zero delay flips the sign at once, so the pad starts moving opposite to velocityX.
        InvokeRepeating("VelocityInverter", 0.0f, duration);
	}

    void VelocityInverter()
    {
        velocityX = -velocityX;
    }
	
	void Update () 
	{
        rigidbody2D.velocity = new Vector2(velocityX/60f, 0);
	}
}
