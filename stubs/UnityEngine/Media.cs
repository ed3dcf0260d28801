// Stand-in for Unity's Animator, AudioSource, AudioClip, GUIText, Renderer, SpriteRenderer and
// ParticleSystem (4.x API). Nothing is drawn; a sound or music started is printed as one line.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	// With no controller, no state has a name; parameters and triggers are kept as flags.
	public class Animator : Behaviour {

		Dictionary<string, bool> flags = new Dictionary<string, bool> ();

		public void SetTrigger (string name) {
			flags [name] = true;
		}

		public void SetBool (string name, bool value) {
			flags [name] = value;
		}

		public bool GetBool (string name) {
			bool value;
			return flags.TryGetValue (name, out value) && value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) {
			return new AnimatorStateInfo ();
		}
	}

	public struct AnimatorStateInfo {

		// No controller, so the current state has no name.
		public bool IsName (string name) {
			return false;
		}
	}

	// A named blank placeholder.
	public class AudioClip : Object {
		public AudioClip (string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {

		public float volume = 1;
		public AudioClip clip;

		public void Play () {
			Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "music: {0} at volume {1}", clip.name, volume));
		}

		public void PlayOneShot (AudioClip clip) {
			Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "sound: {0} at volume {1}", clip.name, volume));
		}
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class ParticleSystem : Component {

		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}
}
