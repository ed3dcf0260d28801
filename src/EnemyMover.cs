/*
 * Drives an enemy at a fixed velocity and takes a life from the player on contact unless the
 * player is power-jumping, invincible or dead.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyMover : MonoBehaviour 
{
    public Vector2 velocity;
    

	void Start () 
	{
	}
	
	void Update () 
	{
        // Set every frame, so collisions cannot change the enemy's speed for long.
        rigidbody2D.velocity = new Vector2(velocity.x, velocity.y);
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
