/*
 * Puts the particle system on the Foreground sorting layer at order 9 at start.
 */
using UnityEngine;

public class ParticleRender : MonoBehaviour {

	public ParticleSystem particleSystem;

	// Use this for initialization
	void Start () {
		particleSystem.renderer.sortingLayerName = "Foreground";
		particleSystem.renderer.sortingOrder = 9;
	}
}
