/*
 * Pulls each other rigidbody within range toward this object every physics step, scaled by this
 * object's mass.
 */
using UnityEngine;
using System.Collections.Generic;

public class Gravity : MonoBehaviour
{
    public static float range = 1000;

    void FixedUpdate()
    {

        Collider2D[] attractedBodies = Physics2D.OverlapCircleAll(transform.position, range);

        List<Rigidbody2D> affectedBodies = new List<Rigidbody2D>();

        foreach (Collider2D c in attractedBodies)
        {
            Rigidbody2D rb = c.attachedRigidbody;               
            // Each body is pushed once per step, even if it has several colliders in range.
            if (rb && rb != rigidbody2D && !affectedBodies.Contains(rb))
            {
                affectedBodies.Add(rb);

                Vector3 d = transform.position - c.transform.position;
                // The force has length mass/distance: at distance 2 with own mass 3 it is 1.5.
                rb.AddForce(((Vector2)d / d.sqrMagnitude) * rigidbody2D.mass);
                Debug.Log("attracting body");
            }
        }
    }
}
