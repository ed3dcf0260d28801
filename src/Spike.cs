/*
 * Takes one life from the player on touching this trigger, unless the player is power-jumping,
 * invincible or already dead.
 */
using UnityEngine;
using UnityEngine.UI;

public class Spike : MonoBehaviour 
{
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
                    // The Life component is found by its tag on every hit.
                    Life life = GameObject.FindGameObjectWithTag("Life").GetComponent<Life>();
                    life.Subtractlife();
                }
            }
        }
    }
}
