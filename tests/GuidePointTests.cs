/*
 * Builds one open-world rig in the constructor, then checks, point type by point type, what
 * entering a GuideText point does to the scene, the prefs, the coins, GlobalConstant and the touch
 * controls. Point fills each reference a point needs and activates it only after the test's flags
 * are set, so its Awake and OnEnable run with those flags. Enter stands in for a physics trigger,
 * Gui turns the touch controls into a comparable string, and Engine.Play moves past the 3-second
 * fade before later effects are checked.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TouchControlsKit;
using Xunit;

/// <summary>
/// Guide points in the open-world scene: a player on foot, a car, the guide, the screen cover, the
/// outdoor scene and the touch controls. Triggers come by SendMessage as Unity's physics sends them.
/// </summary>
public class GuidePointTests : EngineTest {

	GameObject player, gun, outdoor;
	Rigidbody car;
	GuidController guide;
	FadeInFadeOut cover;
	GameController game;
	TouchController touch;
	SoundManger sound;
	AIPassenger passenger;
	Transform spot;

	public GuidePointTests () {
		// The player carries the Animator, Rigidbody and gun the tests read back; its
		// CapsuleCollider is what Enter passes when the player walks in.
		player = new GameObject ("player") { tag = "Player" };
		player.AddComponent<Animator> ();
		player.AddComponent<Rigidbody> ();
		player.AddComponent<CapsuleCollider> ();
		player.AddComponent<ThirdPersonUserControl> ().guns = new[] { gun = new GameObject ("gun") };
		// The car is a Rigidbody on an active object; its AIVehicle status stays AI until the
		// car-point test sets Player.
		car = Make<Rigidbody> ("car");
		car.tag = "P_Vehicle";
		car.gameObject.AddComponent<SphereCollider> ();
		car.gameObject.AddComponent<AIVehicle> ();
		CarComponents parts = car.gameObject.AddComponent<CarComponents> ();
		parts.weaponBoxes = Hidden ("weapons");
		// These three must end up, as the very same references, in the passenger's fields after a
		// pick-up.
		parts.door2nd = new GameObject ("door").transform;
		parts.sitPoint2 = new GameObject ("seat").transform;
		parts.handleTrigger2 = new GameObject ("handle");
		guide = Make<GuidController> ();
		guide.btnSkip = Hidden ("skip");
		guide.text = Make<Text> ();
		// The cover starts inactive; active means the screen is covered, and the fade tests watch
		// it switch on and then off after 3 seconds.
		cover = Make<FadeInFadeOut> ("cover", false);
		game = Make<GameController> ();
		game.CompleteScene = outdoor = new GameObject ("outdoor");
		touch = Make<TouchController> ();
		touch.touchZones = Enumerable.Range (0, 11).Select (i => new TouchZone ()).ToArray ();
		touch.sticks = new[] { new Stick () };
		sound = Make<SoundManger> ();
		sound.music = Make<AudioSource> ();
		sound.clubMusic = new AudioClip ();
		sound.gameMusic = new AudioClip ();
		passenger = Make<AIPassenger> ();
		passenger.enabled = false;
		spot = new GameObject ("spot").transform;
		// The same spot serves as exercise and player target: at (5, 0, 5), facing +x, since
		// LookRotation((1, 0, 0)) gives a 90° yaw, the quaternion (0, 0.7071, 0, 0.7071).
		spot.position = new Vector3 (5, 0, 5);
		spot.rotation = Quaternion.LookRotation (new Vector3 (1, 0, 0));
		// On an active object, so GameUI's Awake runs at once and GameUI.Instance already points
		// here with its money Text.
		Make<GameUI> ().panels.money = Make<Text> ();
		Make<OpenWorldHandler> ();
	}

	// A point as the scene holds it, with the given flags.
	GuideText Point (Action<GuideText> flags) {
		// Inactive until the flags are in, so nothing on the point wakes with default flags.
		GuideText point = Make<GuideText> ("point", false);
		point.gameObject.AddComponent<SphereCollider> ();
		point.particle = new GameObject ("particle");
		point.guidController = guide;
		point.fadeInOut = cover;
		point.gameController = game;
		point.touchControl = touch;
		point.soundManager = sound;
		point.aiPassenger = passenger;
		point.creatAI = Make<CreateAI> ();
		point.mapIcon = Make<bl_MiniMapItem> ();
		point.carActivationController = Make<CarActivationController> ();
		point.carActivationController.buyPoint = Hidden ("buy point");
		point.cars = new[] { car };
		point.exercisePoint = point.playerPosition = new[] { spot };
		point.nextPoint = new[] { Hidden ("next") };
		point.GymInterior = Hidden ("gym");
		point.clubInterior = Hidden ("club");
		point.houseInetrior = Hidden ("house");
		point.GetCarMessage = Hidden ("get a car");
		point.getkey = Hidden ("get the key");
		point.gotAKey = Hidden ("got a key");
		flags (point);
		point.gameObject.SetActive (true);
		return point;
	}

	static void Enter (GuideText point, GameObject who) {
		// Sends OnTriggerEnter with the entering object's first Collider to each script on the
		// point, as Unity's physics would: the player gives its CapsuleCollider, the car its
		// SphereCollider.
		point.gameObject.SendMessage ("OnTriggerEnter", who.GetComponent<Collider> ());
	}

	// The touch controls: '+' for each zone, then the stick, that shows; '-' for one hidden.
	string Gui () {
		// Zone 9 alone hidden gives "+++++++++-++"; the last character is stick 0.
		return new string (touch.touchZones.Select (z => z.disableGui ? '-' : '+').Append (touch.sticks [0].disableGui ? '-' : '+').ToArray ());
	}

	[Fact]
	public void DialoguePointShowsTheGuideAndPaysOncePerId () {
		// Start at 1000 coins; the money point is expected to add 200, giving 1200 in both the
		// saved coins and the money Text.
		Data.Instance.SetCoins (1000);
		player.GetComponent<Animator> ().SetFloat ("Forward", 1);
		GuideText point = Point (p => {
			p.Id = 7;
			p.sentenceList = new[] { "Hello", "Go on" };
			p.isMoneyRecieve = p.isMissionCheck = p.isShowRoomPoint = p.isFadeScreen = true;
			p.levelnumber = 3;
		});
		Enter (point, player);
		// The guide shows before any frame: skip button on, isguide set and the player's Rigidbody
		// made kinematic.
		Assert.True (guide.btnSkip.activeSelf && GlobalConstant.isguide && player.GetComponent<Rigidbody> ().isKinematic);
		Assert.Equal (0, player.GetComponent<Animator> ().GetFloat ("Forward"));
		Assert.False (point.particle.activeSelf || point.GetComponent<SphereCollider> ().enabled);
		Assert.Equal ("Hello\nGo on", guide.text.text);
		Assert.Equal ("1200", GameUI.Instance.panels.money.text);
		Assert.Equal (1200, Data.Instance.GetCoins ());
		Assert.True (point.nextPoint [0].activeSelf && point.carActivationController.buyPoint.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("OpenWorldLevelComplete3"));
		// Play(2.98) runs Math.Round(2.98 / 0.02) = 149 frames, to 2.98 s, with the cover still
		// on; one frame more reaches 3.00 s and ends the fade.
		Engine.Play (2.98f);
		Assert.True (cover.gameObject.activeSelf);
		Engine.Frame ();
		Assert.False (cover.gameObject.activeSelf);

		// A second point with the same Id 7; after both entries each achievement count is 1.
		Enter (Point (p => p.Id = 7), player);
		Assert.Equal (1, PlayerPrefs.GetInt ("FIND ALL POINT"));
		Assert.Equal (1, PlayerPrefs.GetInt ("COMPLETE LEVEL 5"));
	}

	[Fact]
	public void JailOpensOnlyWithTheKey () {
		GameObject gate = Hidden ("gate");
		gate.AddComponent<Animator> ().enabled = false;
		GuideText jail = Point (p => { p.isJailPoint = true; p.isDialoguePoint = false; p.nextPoint = new[] { Hidden ("next"), gate }; });
		GuideText key = Point (p => { p.isKeyPoint = true; p.isDialoguePoint = false; });
		touch.touchZones [2].disableGui = true;
		// Without the key the jail only shows the get-the-key message, keeping its particle on and
		// its next point hidden.
		Enter (jail, player);
		Assert.True (jail.getkey.activeSelf && jail.particle.activeSelf);
		Assert.False (jail.nextPoint [0].activeSelf);
		Enter (key, player);
		Assert.True (GlobalConstant.hasAkey && key.gotAKey.activeSelf && !touch.touchZones [2].disableGui);
		Assert.False (key.particle.activeSelf);
		Enter (jail, player);
		Assert.True (jail.nextPoint [0].activeSelf && gate.activeSelf && gate.GetComponent<Animator> ().enabled);
		Assert.False (jail.particle.activeSelf);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void GymAndClubDoorsTakeThePlayerInside (bool club) {
		GuideText door = Point (p => { p.isGymDoor = !club; p.isClubePoint = club; });
		// Zone 9 starts hidden: the club is expected to show it ("-------+-+++"), the gym to leave
		// it hidden ("-------+--++"); both show zones 7 and 10 and the stick.
		touch.touchZones [9].disableGui = true;
		GlobalConstant.isShootControlOn = true;
		Enter (door, player);
		Assert.Equal (1, PlayerPrefs.GetInt (club ? "GO FOR DANCE" : "GO TO FITNESS"));
		Assert.False (GlobalConstant.isShootControlOn || gun.activeSelf);
		Assert.True (door.nextPoint [0].activeSelf && cover.gameObject.activeSelf);
		Engine.Play (3);
		Assert.False (door.gameObject.activeSelf || door.creatAI.enabled || outdoor.activeSelf);
		Assert.Equal (spot.position, player.transform.position);
		Assert.True (car.isKinematic && (club ? door.clubInterior : door.GymInterior).activeSelf);
		Assert.Equal (club ? "-------+-+++" : "-------+--++", Gui ());
		Assert.Equal (club ? sound.clubMusic : null, sound.music.clip);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void GymAndClubExitsBringThePlayerOut (bool club) {
		GuideText exit = Point (p => { p.isGymDoorExit = !club; p.isClubePointExit = club; });
		// Sets the inside state (interior on, outdoor off, CreateAI disabled, car kinematic) so
		// each reversal by the exit can be seen.
		GameObject interior = club ? exit.clubInterior : exit.GymInterior;
		interior.SetActive (true);
		outdoor.SetActive (false);
		exit.creatAI.enabled = false;
		car.isKinematic = true;
		Enter (exit, player);
		Engine.Play (3);
		Assert.Equal (spot.position, player.transform.position);
		Assert.True (exit.creatAI.enabled && outdoor.activeSelf && exit.nextPoint [0].activeSelf);
		Assert.False (car.isKinematic || interior.activeSelf);
		Assert.Equal (club ? sound.gameMusic : null, sound.music.clip);
	}

	[Theory]
	[InlineData ("exbicep")]
	[InlineData ("exweight")]
	[InlineData ("exrunning")]
	public void ExercisePointsStartTheExercise (string exercise) {
		GuideText point = Point (p => {
			p.isExercisePoint = true;
			p.isBicep = exercise == "exbicep";
			p.isWeight = exercise == "exweight";
			p.isRunning = exercise == "exrunning";
		});
		// Zone 10 starts hidden; after the fade the expected "-------+--+-" shows zones 7 and 10
		// and hides the stick.
		touch.touchZones [10].disableGui = true;
		Enter (point, player);
		Engine.Play (3);
		Assert.Equal (spot.position, player.transform.position);
		Assert.Equal (spot.rotation, player.transform.rotation);
		Assert.True (player.GetComponent<Animator> ().GetBool (exercise));
		Assert.Equal (exercise == "exbicep", GlobalConstant.isBicepEquipment);
		Assert.Equal (exercise == "exweight", GlobalConstant.isWeightEquipment);
		Assert.Equal ("-------+--+-", Gui ());
	}

	[Fact]
	public void HouseDoorsGoInAndBackOutToTheOutdoorScene () {
		GuideText enter = Point (p => p.isDoorPoint = p.isEnterDoor = true);
		GuideText exit = Point (p => { p.isDoorPoint = p.isExitDoor = true; p.houseInetrior = enter.houseInetrior; });
		Enter (enter, player);
		Assert.True (car.isKinematic && cover.gameObject.activeSelf);
		Engine.Play (3);
		Assert.True (enter.houseInetrior.activeSelf && enter.nextPoint [0].activeSelf);
		Assert.False (enter.gameObject.activeSelf || outdoor.activeSelf);
		Assert.Equal (spot.position, player.transform.position);

		player.transform.position = Vector3.zero;
		Enter (exit, player);
		Engine.Play (3);
		Assert.False (enter.houseInetrior.activeSelf || car.isKinematic);
		// The implicit bool checks that the outdoor scene was not destroyed, then that it is
		// shown.
		Assert.True (outdoor && outdoor.activeSelf);
		Assert.Equal (spot.position, player.transform.position);
		// The car starts at height 0; coming out is expected to put it at exactly 0.3.
		Assert.Equal (0.3f, car.transform.position.y);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void CarPointsSendThePlayerForACarAndOpenForIt (bool shootArea) {
		GuideText point = Point (p => { p.isCarDrivePoint = !shootArea; p.isShootAreaPoint = shootArea; p.isDialoguePoint = false; });
		Enter (point, player);
		Assert.True (point.GetCarMessage.activeSelf && point.gameObject.activeSelf);
		Assert.False (point.nextPoint [0].activeSelf);
		car.GetComponent<AIVehicle> ().vehicleStatus = VehicleStatus.Player;
		Enter (point, car.gameObject);
		Assert.True (point.nextPoint [0].activeSelf);
		Assert.False (point.gameObject.activeSelf);
	}

	[Fact]
	public void VehiclePointsTakeAndDropThePassengerAndLoadWeapons () {
		CarComponents parts = car.GetComponent<CarComponents> ();
		// 100 coins, expected 300 after the money pick-up: the same 200 as the dialogue point.
		Data.Instance.SetCoins (100);
		car.velocity = new Vector3 (0, 0, 9);
		GuideText pickUp = Point (p => p.isPassengerPoint = p.isMoneyRecieve = true);
		Enter (pickUp, car.gameObject);
		// Entering by car is expected to freeze and stop it, set both passenger flags and enable
		// the passenger script.
		Assert.True (car.isKinematic && GlobalConstant.passengerInCar && GlobalConstant.isTagChanged && passenger.enabled);
		Assert.Equal (Vector3.zero, car.velocity);
		Assert.False (pickUp.particle.activeSelf || pickUp.GetComponent<SphereCollider> ().enabled || pickUp.mapIcon.enabled);
		Assert.Same (parts.door2nd, passenger.doorPoint);
		Assert.Same (parts.sitPoint2, passenger.sitPoint);
		Assert.Same (parts.handleTrigger2, passenger.triggerHandle);
		Assert.Equal (300, Data.Instance.GetCoins ());

		passenger.enabled = false;
		Enter (Point (p => p.isPassengerDrop = true), car.gameObject);
		Assert.True (passenger.enabled);
		Assert.False (GlobalConstant.passengerInCar || GlobalConstant.isTagChanged);

		// The weapon point shows the trunk's boxes and keeps the car kinematic until the 3-second
		// fade is over.
		Enter (Point (p => p.isWeaoponPickUpPoint = p.isFadeScreen = true), car.gameObject);
		Assert.True (parts.weaponBoxes.activeSelf && car.isKinematic);
		Engine.Play (3);
		Assert.False (car.isKinematic);
	}

	[Fact]
	public void PlayerOnFootLeavesAPassengerPointForTheCar () {
		GuideText point = Point (p => p.isPassengerPoint = true);
		Enter (point, player);
		Assert.True (point.GetComponent<SphereCollider> ().enabled && point.particle.activeSelf);
		Assert.False (guide.btnSkip.activeSelf);
		Enter (point, car.gameObject);
		Assert.True (GlobalConstant.passengerInCar);
	}

	[Theory]
	[InlineData (false, "++-++++++-++")]
	[InlineData (true, "+++++++++-++")]
	public void MainControlComesBackAfterTheFade (bool gunBought, string gui) {
		if (gunBought)
			PlayerPrefs.SetString ("PurchaseGuns", "4");
		// Zones 2 to 6 start hidden; after the fade zones 3 to 6 show and zone 9 is hidden, giving
		// "++-++++++-++", or "+++++++++-++" with zone 2 too when a gun id is saved.
		for (int i = 2; i <= 6; i++)
			touch.touchZones [i].disableGui = true;
		Enter (Point (p => p.isMainControl = p.isFadeScreen = true), player);
		Engine.Play (3);
		Assert.Equal (gui, Gui ());
	}
}
