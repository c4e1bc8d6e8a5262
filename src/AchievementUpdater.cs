using UnityEngine;

/// <summary>
/// Saved progress of each achievement, kept in PlayerPrefs under the achievement's name.
/// </summary>
public class AchievementUpdater {

	public static readonly AchievementUpdater Instance = new AchievementUpdater ();

	public void Add (string achievement, int amount) {
		PlayerPrefs.SetInt (achievement, PlayerPrefs.GetInt (achievement) + amount);
	}
}
