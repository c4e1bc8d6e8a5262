using UnityEngine;

/// <summary>
/// The saved game, kept in PlayerPrefs as GameStory keeps its flags.
/// </summary>
public class Data {

	public static readonly Data Instance = new Data ();

	public int GetCoins () {
		return PlayerPrefs.GetInt ("Coins");
	}

	public void SetCoins (int coins) {
		PlayerPrefs.SetInt ("Coins", coins);
	}

	public bool GetAchivementPoint (int id) {
		return PlayerPrefs.GetInt ("AchivementPoint" + id) == 1;
	}

	public void SetAchivementPoint (int id, bool found) {
		PlayerPrefs.SetInt ("AchivementPoint" + id, found ? 1 : 0);
	}

	/// <summary>
	/// Ids of the bought guns, saved as "1,4,7"; empty when none is bought.
	/// </summary>
	public int[] GetPurchaseGunsList () {
		string saved = PlayerPrefs.GetString ("PurchaseGuns");
		if (saved == "")
			return new int[0];
		return System.Array.ConvertAll (saved.Split (','), int.Parse);
	}

	public void SetFirstTimeRun (int run) {
		PlayerPrefs.SetInt ("FirstTimeRun", run);
	}

	// Each returns the highest unlocked level index of its mode, 0 when nothing is saved.
	public int GetUnlockLevelModeChase () {
		return PlayerPrefs.GetInt ("UnlockLevelModeChase");
	}

	public int GetUnlockLevelModeShoot () {
		return PlayerPrefs.GetInt ("UnlockLevelModeShoot");
	}

	public int GetUnlockLevelModeRace () {
		return PlayerPrefs.GetInt ("UnlockLevelModeRace");
	}

	public int GetUnlockLevelModeFight () {
		return PlayerPrefs.GetInt ("UnlockLevelModeFight");
	}

	public int GetUnlockLevelModeStunt () {
		return PlayerPrefs.GetInt ("UnlockLevelModeStunt");
	}
}
