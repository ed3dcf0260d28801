/*
 * Smoothly moves the camera vertically to keep its centre 1.5 units above the player, leaving its
 * x and z unchanged.
 */
using UnityEngine;

public class MainCameraScript : MonoBehaviour
{
    public Transform target;
    private Transform _transform;
    public Vector3 _smoothVelocity;
    public GameObject player;
    public bool gameHasStarted;

    public float smoothTime = 0.5f;
    public float distance = 5f;

    void Start()
    {
        // Following stays off until gameHasStarted is set to true.
        gameHasStarted = false;
        _transform = transform;
        if (player != null)
        {
            target = player.transform;
        }
    }

	void FixedUpdate()
	{
        if (gameHasStarted)
        {        
            // Stops following while the player falls faster than 35 units per second, so the
            // player can drop out of view during a fast fall.
            if (player.rigidbody2D.velocity.y > -35)
            {
                if (target != null)
                {
                    Vector3 destination = target.position;
                    destination.z = _transform.position.z;
                        
                    destination.y += 1.5F;                           
                    
                    destination.x = _transform.position.x;
                        
                    // _smoothVelocity keeps SmoothDamp's state between calls.
                    _transform.position = Vector3.SmoothDamp (_transform.position, destination, ref _smoothVelocity, smoothTime);
                }
            }
        }
	}
}
