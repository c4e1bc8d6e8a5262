using UnityEngine;

/// <summary>
/// Sits on the screen cover: the screen is covered while its object is active.
/// </summary>
public class FadeInFadeOut : MonoBehaviour {

	public void FadeIn () {
		gameObject.SetActive (true);
	}

	public void FadeOut () {
		gameObject.SetActive (false);
	}
}
