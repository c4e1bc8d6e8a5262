/*
 * Button and hit sounds go out as one-shots on the effects source, while ClubePlay and GamePlay
 * replace the music source's clip and start it; the guide-point tests read back which clip was set
 * last.
 */
using UnityEngine;

public class SoundManger : MonoBehaviour {

	public AudioSource music;    // plays the looping music
	public AudioSource effects;  // plays the one-shot sounds
	public AudioClip btnClick;
	public AudioClip playerHited;
	public AudioClip clubMusic;
	public AudioClip gameMusic;

	public void BtnClickSound () {
		effects.PlayOneShot (btnClick);
	}

	public void PlayerHitedSound () {
		effects.PlayOneShot (playerHited);
	}

	public void ClubePlay () {
		music.clip = clubMusic;
		music.Play ();
	}

	public void GamePlay () {
		music.clip = gameMusic;
		music.Play ();
	}
}
