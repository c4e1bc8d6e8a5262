// Stand-in for Standard Assets' third-person character: the player's input; here it only holds the guns the player carries.
using UnityEngine;

public class ThirdPersonUserControl : MonoBehaviour {

	public GameObject[] guns;

	public void HideAllGuns () {
		foreach (GameObject gun in guns)
			gun.SetActive (false);
	}
}
