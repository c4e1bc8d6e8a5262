/*
 * Runs a guided open-world path made of trigger checkpoints. Inspector flags decide what each
 * point does, such as car drive, shoot area, jail, key, dialogue, passenger pickup or drop, weapon
 * pickup, gym, club or house doors, and exercise spots. OnTriggerEnter checks the collider's tag
 * and these flags, and usually activates the nextPoint objects so the path moves on. For doors and
 * exercise spots, OnTriggerEnter only stores the player and calls FadeIn, which schedules FadeOut
 * three seconds later. FadeOut then does the real change: it moves the player, toggles interiors,
 * freezes or unfreezes cars and reshapes the touch controls. The fields player, playerAnim and
 * body carry state from the trigger to FadeOut.
 */
using UnityEngine;
using TouchControlsKit;

public class GuideText : MonoBehaviour
{
	/// <summary>
	/// Key into Data.Instance's stored achievement points, so the dialogue achievements are counted
	/// only on the first visit to a point with this Id.
	/// </summary>
	public int Id;

	/// <summary>
	/// Handed to guidController just before ShowText, so each dialogue point supplies its own
	/// lines.
	/// </summary>
	public string[]  sentenceList;

	/// <summary>
	/// Hidden once the point has been used, so the marker disappears even when the object stays
	/// active.
	/// </summary>
	public GameObject particle;

	public GuidController guidController;

	public  GameObject continubtn;

	public bool isCarDrivePoint;   //checkpoint for walking point on path 
	public bool isShootAreaPoint; // checkpoints for walking point on path
	public bool isMissionCheck;   // mission complete check
	public bool isJailPoint;   //checkpoint for jail point on path
	public bool hasAKey;  // bool check for having key 
	public bool isKeyPoint; // checkpoint for getting key on path 

	public bool isMoneyRecieve;  // checkpoint to get money
	public bool isPassengerPoint ; // checkpoint for on passing point on path
	public bool isPizzaShop;      // checkpoint for pizza shop
	public bool isPassengerDrop;    // check point for passenger drop
	public bool isFadeScreen;    // checkpoint for screen fade activation
	public bool isWeaoponPickUpPoint;  // activation point for trunk weapon activation

	public bool isClubePoint;    // checkpoint for yelloCAb Door for entry to club
	public bool isMainControl;   // enable disable gui control on guid in flow
	public bool isExercisePoint; // enter gym excersice points

	/// <summary>
	/// Objects switched on when this point completes, which is how one checkpoint unlocks the next.
	/// </summary>
	public GameObject[] nextPoint;     // array of another game object later unlock pon some condition


	public AIPassenger aiPassenger;  // aipassenger class to reference passenegr boolean
	public FadeInFadeOut fadeInOut;  // reference to fade script screen

	/// <summary>
	/// Set only at a weapon pickup point; FadeOut clears its kinematic flag, so the frozen car
	/// moves again after the fade.
	/// </summary>
	Rigidbody body;

	public bl_MiniMapItem mapIcon;

	 public bool isArrowHide;

	public TouchController touchControl ;   // control to make gui control hide when require and action enable

// point for gym 
	[Header ("Exercise_Config")]
	public bool isBicep;
	public bool isRunning;
	public bool isWeight;
	public bool isPushUp;
	public Transform[] exercisePoint; // enter exercise points and exit points
	/// <summary>
	/// Stored on trigger entry and read by FadeOut to move the player, so FadeOut depends on a
	/// player trigger having run first.
	/// </summary>
	Transform player;
	/// <summary>
	/// Assigned only at exercise points; FadeOut uses it to set the exercise animation booleans.
	/// </summary>
	Animator playerAnim;  // setting for exercise play animaton 

//gym door and exit point
	[Header("GymDoor_Config")]
	public bool isGymDoor;  // yellow gym dorr 
	public bool isGymDoorExit; // exit door
	public GameObject GymInterior;  // gym and exit enable disable
	public GameController gameController; //reffrence to controller script for complate scene remove
	public  GameObject AIcontroller;
	public CreateAI creatAI;

// Club Point
	[Header("Club_Config")]
	public GameObject clubInterior;  // club and exit enable disable
	public bool isClubePointExit;   // for exit club
	public bool isShowRoomPoint;
	public CarActivationController carActivationController;  // cars manager class and bool to active buy pon activation
	public Rigidbody[] cars;     // to activate cars physocis such as gravity 
	public SoundManger soundManager;  

// Hosue and Exit point
	[Header("House_Config")]
	public bool isDoorPoint;        // for enterance gymnasium 
	public bool isExitDoor;			// for exit gym
	public bool isEnterDoor;		// checkpoint for enter door
	public GameObject houseInetrior;  // activaion and dissable
	public Transform[] playerPosition;  // player reposition posiiton to controll location when enter

	ArrowManager arrowManager;
	/// <summary>
	/// Scratch vector used when leaving the house to lift each car before it is unfrozen.
	/// </summary>
	Vector3 position;


	public int levelnumber;

	public GameObject GetCarMessage;

	/// <summary>
	/// Defaults to true, so every point runs the dialogue branch for the Player unless this is
	/// cleared in the inspector.
	/// </summary>
	public bool isDialoguePoint = true;

	public GameObject getkey;

	public GameObject gotAKey;
	/// <summary>
	/// Coins added by money points; for example, 350 stored coins become 550.
	/// </summary>
	public int moneyGive = 200;

	/// <summary>
	/// The branches are separate ifs, not else-ifs, so a point with several flags runs every
	/// matching branch in the order written.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{


		// A collider without an AIVehicle (a player on foot) is not the player's car.
		if (isCarDrivePoint && other.GetComponent<AIVehicle>()?.vehicleStatus ==  VehicleStatus.Player)
		{
			// Only the player's own vehicle completes a drive point; the point is switched off
			// while its next points are switched on.
			if (nextPoint[0] != null)
			{

				for (int i = 0; i <= nextPoint.Length-1; i ++)
				{
						nextPoint [i].SetActive (true);
						this.gameObject.SetActive (false);
				}
			}
		}


		// House or mansion door: all listed cars are made kinematic so they stay put while the
		// fade runs, and the player is kept for FadeOut.
		if (other.gameObject.tag == "Player" && isDoorPoint)       // for gym mansion for club
		{
			for (int i = 0; i < cars.Length; i ++)
			{
				cars [i].isKinematic = true;
			} 

			FadeIn (); 
			player = other.transform;
		}

		///Jail

		if (other.gameObject.tag == "Player" && isJailPoint)
		{
			// Set by a key point, so the jail opens only after the key has been picked up;
			// otherwise the get-key prompt is shown.
			if (GlobalConstant.hasAkey)
			{
				if(nextPoint != null)
				{
					for (int i = 0; i <= nextPoint.Length-1; i ++)
					{
						nextPoint [i].SetActive (true);

					} 
					particle.SetActive (false);
					// Expects nextPoint to hold at least two entries, with an Animator on the
					// second, which is started to play its animation.
					nextPoint [1].GetComponent<Animator> ().enabled = true;

				}
			}
			else
			{
				getkey.SetActive (true);
			}
		}

		if (other.gameObject.tag == "Player" && isKeyPoint)
		{
			// Global flag read by jail points, so the key counts wherever the jail is.
			GlobalConstant.hasAkey = true;
			particle.SetActive (false);
			gotAKey.SetActive (true);
			touchControl.touchZones [2].disableGui = false;


	
		}

		if (other.gameObject.tag == "Player") 

		{

			// Entry to the gym or club counts one achievement step, starts the fade, turns off
			// shooting control and hides the player's guns; the teleport inside happens later in
			// FadeOut.
			if (isGymDoor || isClubePoint)
			{
				if (isGymDoor)
				{
					AchievementUpdater.Instance.Add ("GO TO FITNESS", 1);
				}

				if (isClubePoint)
				{
					AchievementUpdater.Instance.Add ("GO FOR DANCE", 1);
				}
				FadeIn ();
					
				player = other.transform;
				GlobalConstant.isShootControlOn = false;
				other.GetComponent<ThirdPersonUserControl> ().HideAllGuns ();

				if(nextPoint != null)
				{
					for (int i = 0; i <= nextPoint.Length-1; i ++)
					{
					nextPoint [i].SetActive (true);
					} 

				}
			}
		}

		if (other.gameObject.tag == "Player") 

		{
			// Exits only fade and remember the player; FadeOut moves the player back out and
			// restores AI, cars and the completed scene.
			if (isGymDoorExit || isClubePointExit)
			{
				FadeIn ();
				player = other.transform;	
			}
		}


		// The Animator is captured here because FadeOut sets the exercise pose booleans on it.
		if (other.gameObject.tag == "Player" && isExercisePoint)  // excersice points in gym
		{
			FadeIn ();
			player = other.transform;	
			playerAnim = other.GetComponent<Animator> ();
				if(nextPoint != null)
				{
					for (int i = 0; i <= nextPoint.Length-1; i ++)
					{
						nextPoint [i].SetActive (true);
					}
				}
			}

		//RaceMode

		if (other.gameObject.tag == "Player" && isCarDrivePoint)   // walking point for get car racing
		{
			// A player on foot at a drive point only gets the message; the point completes when
			// the player's vehicle enters, through the branch above.
			GetCarMessage.SetActive (true);
		} 
		if (other.gameObject.tag == "Player" && isShootAreaPoint)   // walking point for get car racing
		{
			GetCarMessage.SetActive (true);
		} 

		// Same hand-off as the drive point: the walking player sees the message, and the player's
		// vehicle finishes the point.
		if (isShootAreaPoint && other.GetComponent<AIVehicle>()?.vehicleStatus ==  VehicleStatus.Player)
		{
			if (nextPoint[0] != null)
			{

				for (int i = 0; i <= nextPoint.Length-1; i ++)
				{
					nextPoint [i].SetActive (true);
					this.gameObject.SetActive (false);
				}
			}
		}

/// Dialoe point
		if (other.gameObject.tag == "Player" && isDialoguePoint)
		{

				// First visit per Id: the flag is saved, then one step is added to each of the two
				// achievement counters. A later visit to the same Id adds nothing.
				if (!Data.Instance.GetAchivementPoint(Id))
						{
					Data.Instance.SetAchivementPoint(Id,true);
					AchievementUpdater.Instance.Add ("FIND ALL POINT", 1);
							AchievementUpdater.Instance.Add ("COMPLETE LEVEL 5", 1);
						}
			// Reports levelnumber to the first OpenWorldHandler found in the scene.
			if(isMissionCheck)
			{
			FindObjectOfType<OpenWorldHandler> ().SetLevelComplete (levelnumber);
			}

			// Passenger, drop and weapon points are left for the car, so a player on foot does not
			// run the dialogue there and turn the point off.
			if(!isPassengerPoint && !isPassengerDrop && !isWeaoponPickUpPoint)

			{
				// The player is stopped by zeroing Forward and making the rigidbody kinematic
				// while the dialogue plays.
				guidController.btnSkip.SetActive (true);
				GlobalConstant.isguide = true;
				other.GetComponent<Animator>().SetFloat ("Forward",0);
				other.GetComponent<Rigidbody> ().isKinematic = true;
				particle.SetActive (false);
				// Turning off the SphereCollider keeps the point from firing again, even though
				// its object stays active.
				GetComponent<SphereCollider> ().enabled = false;
				// The sentences must be assigned before ShowText, or the controller would show the
				// previous point's lines.
				guidController.sentenceList = sentenceList;
				guidController.ShowText ();

			if (isMoneyRecieve)
				{
					// Read, add, write, then the label is refreshed from the stored value, so the
					// UI shows what was actually saved.
					int money = Data.Instance.GetCoins ();

					money += moneyGive;
					Data.Instance.SetCoins (money);
					GameUI.Instance.panels.money.text = Data.Instance.GetCoins() + "";
				}

				if(nextPoint != null)
				{
					for (int i = 0; i <= nextPoint.Length-1; i ++)
					{
						nextPoint [i].SetActive (true);
					} 

				}

				// Lets the car activation controller show its buy point once the showroom dialogue
				// runs.
				if (isShowRoomPoint)
				{
					carActivationController.ShowBuyPoint ();
				}

				if (isPizzaShop)
				{
				}

				// Dialogue points can also trigger the fade, which schedules FadeOut like the door
				// points do.
				if (isFadeScreen)
				{
					FadeIn ();
				}
			}
		}

		// Car-only points (passenger, drop, weapon) react to the player's vehicle; drive points
		// are handled at the top instead.
		if (other.gameObject.tag == "P_Vehicle" && !isCarDrivePoint)
		{
			if (mapIcon) {
				mapIcon.HideItem ();
			}
			if (isPassengerPoint || isPassengerDrop || isWeaoponPickUpPoint)
			{

				if (isWeaoponPickUpPoint)
				{
					// Shows the car's weapon boxes and keeps its rigidbody so FadeOut can unfreeze
					// it.
					other.GetComponent<CarComponents> ().weaponBoxes.SetActive (true);
					body = other.GetComponent<Rigidbody> ();
				
				}

				// The car is frozen and its velocity zeroed so it stops on the point, and the
				// collider is turned off to prevent a second trigger.
				other.GetComponent<Rigidbody> ().isKinematic = true;
				particle.SetActive (false);
				GetComponent<SphereCollider> ().enabled = false;
				other.GetComponent<Rigidbody> ().velocity = Vector3.zero;

				// Same coin addition as the dialogue branch; here the money label is not updated.
				if (isMoneyRecieve)
				{
					int money = Data.Instance.GetCoins ();

					money += moneyGive;
					Data.Instance.SetCoins (money);
				}

				if(nextPoint != null)
				{
					for (int i = 0; i <= nextPoint.Length-1; i ++)
					{
						nextPoint [i].SetActive (true);
					} 
				}

				// Pickup marks a passenger in the car and points the serialized AIPassenger at
				// this car's second door, seat and handle trigger.
				if (isPassengerPoint)
				{

					GlobalConstant.passengerInCar = true;
					GlobalConstant.isTagChanged = true;
					aiPassenger.enabled = true;
					aiPassenger.doorPoint = other.GetComponent<CarComponents> ().door2nd;
					aiPassenger.sitPoint = other.GetComponent<CarComponents> ().sitPoint2;
					aiPassenger.triggerHandle = other.GetComponent<CarComponents> ().handleTrigger2;
				
				}

				if (isPassengerDrop)
				{
					// The drop enables the first AIPassenger found in the scene rather than the
					// serialized field, then clears the passenger flags.
					FindObjectOfType <AIPassenger>().enabled = true;
					GlobalConstant.passengerInCar = false;
					GlobalConstant.isTagChanged = false;
				}

				if (isFadeScreen)
				{
					FadeIn ();
				}
			}
		}
	}

	/// <summary>
	/// Starts the fade and calls FadeOut by name after 3 seconds, so renaming FadeOut would
	/// silently stop it from running.
	/// </summary>
	void FadeIn()
	{
		fadeInOut.FadeIn ();
		Invoke ("FadeOut", 3);
	}

	/// <summary>
	/// Restores the screen, unfreezes a weapon-pickup car, then applies the control layout and
	/// scene change for each flag set on this point.
	/// </summary>
	void FadeOut()
	{
		fadeInOut.FadeOut ();

		if (body != null) 
		{
			body.isKinematic = false;
		}
		// Touch zone 2 comes back only if at least one gun has been bought; with an empty list it
		// is left as it was.
		if (isMainControl && touchControl != null)
		{
			int[] purchaseGuns =	Data.Instance.GetPurchaseGunsList();
			if (purchaseGuns.Length > 0) {
				touchControl.touchZones [2].disableGui = false;
				touchControl.touchZones [2].enableGetButton = true;
			}
			touchControl.touchZones [3].disableGui = false;
			touchControl.touchZones [3].enableGetButton = true;
			touchControl.touchZones [4].disableGui = false;
			touchControl.touchZones [4].enableGetButton = true;
			touchControl.touchZones [5].disableGui = false;
			touchControl.touchZones [5].enableGetButton = true;
			touchControl.touchZones [6].disableGui = false;
			touchControl.touchZones [6].enableGetButton = true;
			touchControl.touchZones [9].disableGui = true;
			touchControl.touchZones [9].enableGetButton = false;


		}

		// Inside the club most touch zones are hidden and only zone 9 is enabled.
		if (isClubePoint && touchControl != null)
		{
			GlobalConstant.isShootControlOn = false;
			touchControl.touchZones [0].disableGui = true;
			touchControl.touchZones [0].enableGetButton = false;
			touchControl.touchZones [1].disableGui = true;
			touchControl.touchZones [1].enableGetButton = false;
			touchControl.touchZones [2].disableGui = true;
			touchControl.touchZones [2].enableGetButton = false;
			touchControl.touchZones [3].disableGui = true;
			touchControl.touchZones [3].enableGetButton = false;
			touchControl.touchZones [4].disableGui = true;
			touchControl.touchZones [4].enableGetButton = false;
			touchControl.touchZones [5].disableGui = true;
			touchControl.touchZones [5].enableGetButton = false;
			touchControl.touchZones [6].disableGui = true;
			touchControl.touchZones [6].enableGetButton = false;
			touchControl.touchZones [8].disableGui = true;
			touchControl.touchZones [8].enableGetButton = false;
			touchControl.touchZones [9].disableGui = false;
			touchControl.touchZones [9].enableGetButton = true;
		}

		// The gym hides the same zones as the club but enables none in their place.
		if (isGymDoor && touchControl != null)
		{
			touchControl.touchZones [0].disableGui = true;
			touchControl.touchZones [0].enableGetButton = false;
			touchControl.touchZones [1].disableGui = true;
			touchControl.touchZones [1].enableGetButton = false;
			touchControl.touchZones [2].disableGui = true;
			touchControl.touchZones [2].enableGetButton = false;
			touchControl.touchZones [3].disableGui = true;
			touchControl.touchZones [3].enableGetButton = false;
			touchControl.touchZones [4].disableGui = true;
			touchControl.touchZones [4].enableGetButton = false;
			touchControl.touchZones [5].disableGui = true;
			touchControl.touchZones [5].enableGetButton = false;
			touchControl.touchZones [6].disableGui = true;
			touchControl.touchZones [6].enableGetButton = false;
			touchControl.touchZones [8].disableGui = true;
			touchControl.touchZones [8].enableGetButton = false;

		}

		// Entering: this door is switched off, the stored player moves to exercisePoint[0],
		// CreateAI is disabled, cars are frozen, the matching interior is shown and CompleteScene
		// is hidden.
		if (isGymDoor || isClubePoint)
		{
			this.gameObject.SetActive (false);
			player.position = exercisePoint [0].transform.position;
			creatAI.enabled = false;

			for (int i = 0; i < cars.Length; i ++)
			{
				cars [i].isKinematic = true;
			} 


			if (isClubePoint)
			{
				clubInterior.SetActive (true);
				soundManager.ClubePlay ();
			}

			if (isGymDoor)
			{
				GymInterior.SetActive (true);

			}

			gameController.CompleteScene.SetActive (false);
		}


		// Exit mirrors entry: CreateAI and CompleteScene come back, cars are unfrozen, the
		// interior is hidden and the next points unlock; leaving the club also switches the music
		// back.
		if (isGymDoorExit || isClubePointExit)
		{
			this.gameObject.SetActive (false);
			player.position = exercisePoint [0].transform.position;
			creatAI.enabled = true;
			gameController.CompleteScene.SetActive (true);

			for (int i = 0; i < cars.Length; i ++)
			{
				cars [i].isKinematic = false;
			} 

			if (isGymDoorExit)
			{
				GymInterior.SetActive (false);

				if(nextPoint != null)
				{
					for (int i = 0; i <= nextPoint.Length -1; i ++)
					{
						nextPoint [i].SetActive (true);
					}
				}
			
			}

			if (isClubePointExit)
			{
				clubInterior.SetActive (false);
			
				if(nextPoint != null)
				{
					for (int i = 0; i <= nextPoint.Length -1; i ++)
					{
						nextPoint [i].SetActive (true);
					}
				}
				soundManager.GamePlay ();
			}

		}

	

		// Everything but zone 10 and stick 0 is hidden so the player can only use the exercise
		// control while posed.
		if (isExercisePoint)
		{
			if (touchControl != null)
			{
				GlobalConstant.isShootControlOn = false;
				touchControl.touchZones [0].disableGui = true;
				touchControl.touchZones [0].enableGetButton = false;
				touchControl.touchZones [1].disableGui = true;
				touchControl.touchZones [1].enableGetButton = false;
				touchControl.touchZones [2].disableGui = true;
				touchControl.touchZones [2].enableGetButton = false;
				touchControl.touchZones [3].disableGui = true;
				touchControl.touchZones [3].enableGetButton = false;
				touchControl.touchZones [4].disableGui = true;
				touchControl.touchZones [4].enableGetButton = false;
				touchControl.touchZones [5].disableGui = true;
				touchControl.touchZones [5].enableGetButton = false;
				touchControl.touchZones [6].disableGui = true;
				touchControl.touchZones [6].enableGetButton = false;
				touchControl.touchZones [8].disableGui = true;
				touchControl.touchZones [8].enableGetButton = false;
				touchControl.touchZones [9].disableGui = true;
				touchControl.touchZones [9].enableGetButton = false;
				touchControl.touchZones [10].disableGui = false;
				touchControl.touchZones [10].enableGetButton = true;
				touchControl.sticks [0].disableGui = true;
				touchControl.sticks [0].enableGetAxis = false;
			}
		
			if (isBicep)
			{
				// Each pose snaps the player to exercisePoint[0]'s position and rotation before
				// the animator boolean starts the loop.
				player.position = exercisePoint [0].transform.position;
				player.rotation = exercisePoint [0].transform.rotation;
				playerAnim.SetBool ("exbicep", true);
				// Global equipment flags record which machine the player is on.
				GlobalConstant.isBicepEquipment = true;
			}

			if (isWeight)
			{
				player.position = exercisePoint [0].transform.position;
				player.rotation = exercisePoint [0].transform.rotation;
				playerAnim.SetBool ("exweight", true);
				GlobalConstant.isWeightEquipment = true;
			}

			if (isRunning)
			{
				player.position = exercisePoint [0].transform.position;
				player.rotation = exercisePoint [0].transform.rotation;
				playerAnim.SetBool ("exrunning", true);
			}
		}



		// Leaving the house shows the outside scene, places the player at playerPosition[0] and
		// raises each car by 0.3 on y before unfreezing it; for example, a car at y 1.2 ends at
		// 1.5.
		if (isExitDoor)  // For Exit house door 
		{
			if(nextPoint != null)
			{
				for (int i = 0; i <= nextPoint.Length-1; i ++)
				{
					nextPoint [i].SetActive (true);
				}
			}
			this.gameObject.SetActive (false);
			houseInetrior.SetActive (false);
			gameController.SceneActive ();
			player.gameObject.transform.position = playerPosition [0].transform.position;

			for (int i = 0; i < cars.Length; i ++)
			{
				position = cars [i].GetComponent<Transform>().position;
				position.y += 0.3f;
				cars [i].GetComponent<Transform>().position = position;
				cars [i].isKinematic = false;
			} 
		}
		// Entering the house swaps to the interior and freezes the cars, mirroring the exit above.
		if (isEnterDoor)  // For Enter house door 
		{
			if(nextPoint != null)
			{
				for (int i = 0; i <= nextPoint.Length-1; i ++)
				{
					nextPoint [i].SetActive (true);
				}
			}
			this.gameObject.SetActive (false);
			houseInetrior.SetActive (true);

			for (int i = 0; i < cars.Length; i ++)
			{
				cars [i].isKinematic = true;
			} 
			// Hidden as the gym and club do, so the house exit can show it again.
			gameController.CompleteScene.SetActive (false);
			player.gameObject.transform.position = playerPosition [0].transform.position;
		}
	}
}
