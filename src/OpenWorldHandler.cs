/*
 * Marks a level complete with 1 under OpenWorldLevelComplete plus its number, so level 3 gives
 * OpenWorldLevelComplete3.
 */
using UnityEngine;

public class OpenWorldHandler : MonoBehaviour {

	public void SetLevelComplete (int level) {
		PlayerPrefs.SetInt ("OpenWorldLevelComplete" + level, 1);
	}
}
