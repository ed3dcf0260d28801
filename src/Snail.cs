/*
 * Moves a snail at a set velocity, optionally reversing it every duration seconds, and takes a
 * life from the player on contact unless the player is power-jumping, invincible or dead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Snail : MonoBehaviour 
{
    public bool move;
    public Vector2 velocity;
    public float duration;

    
	void Start () 
	{
        if (move)
        {
            InvokeRepeating("VelocityInverter", 0.0f, duration);
        }
	}

    void VelocityInverter()
    {
        velocity = -velocity;
    }
	
	void Update () 
	{
        // Velocity is scaled down by 60, so a setting of (120, 0) gives 2 units per second.
        rigidbody2D.velocity = new Vector2(velocity.x/60f, velocity.y/60f);
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            TapToJump tapToJump = other.gameObject.GetComponent<TapToJump>();
            if (!tapToJump.powerJumpModeActive)
            {
                if (tapToJump.invincible) return;
                if (!tapToJump.dead)
                {
                    Life life = GameObject.FindGameObjectWithTag("Life").GetComponent<Life>();
                    life.Subtractlife();
                }
            }
        }
    }
}
