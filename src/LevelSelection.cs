using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{	
	public enum Mode
	{
		Chasing,
		Driving,
		Shooting,
		Racing,
		Fighting,
		OpenWorld,
		Stunt

	}

	public Mode mode;

	public GameObject[] levelButtons;

	public GameObject[] locksImg;

	 int currentlevel;
	 public GameObject modeSelection;

	int unlocklevel;
	public SoundManger soundmanager;

	//variables for total number of level of each mode to call in runtime achivement

	public static int totalChaseLevel;
	public static int totalShootingLevel;
	public static int totalStuntLevel;

	// Use this for initialization

	void Start()
	{
		//set total level number in each mode on start

		if (mode == Mode.Chasing)
		{
			// Stores the highest level index, one less than the button count.
			totalChaseLevel = levelButtons.Length-1;
		}


		if (mode == Mode.Shooting)
		{
			totalShootingLevel = levelButtons.Length-1;
		}

		if (mode == Mode.Stunt)
		{
			totalStuntLevel = levelButtons.Length-1;
		}

	}


	void OnEnable () 
	{
		UnlockLevel ();
		soundmanager = FindObjectOfType<SoundManger> ();
	}

	void UnlockLevel()
	{
		// This finction is level unlock in prefs data and unlock when win level 
		// just a simple  function

		switch (mode)
		{
		case Mode.Chasing:
			int chaseunlockLevel = Data.Instance.GetUnlockLevelModeChase ();
			print (chaseunlockLevel + "unlockLevelChaseMode");
			// Unlock level is treated as an inclusive index: value 2 opens buttons 0, 1 and 2; a
			// stored value at or past the array length throws.
			for (int i = 0;  i <= chaseunlockLevel; i++) 
			{
				levelButtons [i].SetActive (true);
				locksImg [i].SetActive (false);
			}


			break;		

		case Mode.Driving:
			break;

		case Mode.Shooting:
			int ShtUnlockLevel = Data.Instance.GetUnlockLevelModeShoot ();

			print (ShtUnlockLevel + "unlockLevelShootMode");

			for (int i = 0;  i <= ShtUnlockLevel; i++) 
			{
				levelButtons [i].SetActive (true);
				locksImg [i].SetActive (false);
			}
			break;

		case Mode.Racing:
			
			int CarRaceunlockLevel = Data.Instance.GetUnlockLevelModeRace ();

			for (int i = 0;  i <= CarRaceunlockLevel; i++) 
			{
				levelButtons [i].SetActive (true);
				locksImg [i].SetActive (false);
			}
			break;

		case Mode.Fighting:
			var unlockFightLevel = Data.Instance.GetUnlockLevelModeFight ();
			for (int i = 0;  i <= unlockFightLevel; i++) 
			{
				levelButtons [i].SetActive (true);
				locksImg [i].SetActive (false);
			}
			break;

		case Mode.Stunt:
			var StuntunlockLevel = Data.Instance.GetUnlockLevelModeStunt ();
			for (int i = 0;  i <= StuntunlockLevel; i++) 
			{
				levelButtons [i].SetActive (true);
				locksImg [i].SetActive (false);
			}
			break;
		}
		
	}

	/// <summary>
	/// Stores the chosen level globally for the gameplay scene to read.
	/// </summary>
	public void levelBtnClick (int levelnum)  // setting level in static varaible for use to compansate 

	{
		GlobalConstant.currentLevel = levelnum;
		soundmanager.BtnClickSound ();

	}

	public void BtnBack ()  // back button to main screen from level selection
	{
		modeSelection.SetActive (true);
		this.gameObject.SetActive (false);
		soundmanager.BtnClickSound ();
	}
}
