// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class AudioSource : Behaviour {

		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void PlayOneShot (AudioClip clip) {
			isPlaying = true;
		}
	}
}
