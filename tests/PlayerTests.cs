/*
 * Drives the player's HealthController, the race tracker InfoItem and LookAtHead by sending
 * OnTriggerEnter, OnTriggerStay and OnTriggerExit messages with tagged colliders. After each
 * message it reads GlobalConstant statics, PlayerPrefs, Data coins and the state of components.
 * The Player and Car helpers build the components each script expects on its GameObject or through
 * SoundManger and AIContoller.manager. Both helpers run one frame so the start-up code has run
 * before any trigger. Node builds a checkpoint whose Node component points at a next node, and
 * InfoItem takes that node as its target.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The player's health and pickups, race positions and look-at, with triggers sent as Unity's physics
/// sends them.
/// </summary>
public class PlayerTests : EngineTest {

	// An object with a trigger collider and the given tag.
	static Collider Thing (string tag) {
		GameObject go = new GameObject (tag) { tag = tag };
		return go.AddComponent<SphereCollider> ();
	}

	/// <summary>
	/// Builds a player carrying the components that HealthController turns off on death and back on
	/// in recovery, plus a sound manager for hit sounds; HP is set to 50 and one frame runs so the
	/// controller can find them.
	/// </summary>
	HealthController Player () {
		SoundManger sound = Make<SoundManger> ();
		sound.effects = Make<AudioSource> ();
		GameObject player = new GameObject ("player");
		player.AddComponent<Animator> ();
		player.AddComponent<ThirdPersonUserControl> ();
		player.AddComponent<HeadLookController> ();
		player.AddComponent<CapsuleCollider> ();
		player.AddComponent<ThirdPersonCharacter> ();
		HealthController health = player.AddComponent<HealthController> ();
		health.HP = 50;
		Engine.Frame ();
		return health;
	}

	[Fact]
	public void EnemyHitsTakeHealthUntilThePlayerDiesAndRecovers () {
		HealthController health = Player ();
		health.bloodparticle = new GameObject ("Blood");
		health.particlePos = new GameObject ("chest").transform;
		health.particlePos.position = new Vector3 (1, 2, 3);
		AudioSource effects = Object.FindObjectOfType<SoundManger> ().effects;
		Collider fist = Thing ("EnemyfightingOrgan");
		Assert.Equal (100, GlobalConstant.playerHealth);
		// An enemy hit does nothing while isEnemyFight is false: health stays 100 and no sound
		// plays.
		health.gameObject.SendMessage ("OnTriggerEnter", fist);
		Assert.Equal (100, GlobalConstant.playerHealth);
		Assert.False (effects.isPlaying);

		GlobalConstant.isEnemyFight = true;
		// During a fight each hit takes one point, plays the hit sound and spawns a clone of
		// bloodparticle at particlePos.
		health.gameObject.SendMessage ("OnTriggerEnter", fist);
		Assert.Equal (99, GlobalConstant.playerHealth);
		Assert.True (effects.isPlaying);
		Assert.Equal (health.particlePos.position, GameObject.Find ("Blood(Clone)").transform.position);

		// At 1 health the last hit does not end the game at once; a second later the game is over,
		// isDead is set, the DIE 10 TIME count reaches 1 and both control components are off.
		GlobalConstant.playerHealth = 1;
		health.gameObject.SendMessage ("OnTriggerEnter", fist);
		Assert.False (GlobalConstant.isGameOver);
		Engine.Play (1);
		Assert.True (GlobalConstant.isGameOver && health.GetComponent<Animator> ().GetBool ("isDead"));
		Assert.Equal (1, PlayerPrefs.GetInt ("DIE 10 TIME"));
		Assert.False (health.GetComponent<ThirdPersonUserControl> ().enabled || health.GetComponent<HeadLookController> ().enabled);

		// RecoverPlayer turns the animator, collider, character and user control back on, so they
		// are switched off first to see each one restored.
		health.GetComponent<Animator> ().enabled = false;
		health.GetComponent<CapsuleCollider> ().enabled = false;
		health.GetComponent<ThirdPersonCharacter> ().enabled = false;
		health.gameObject.SendMessage ("RecoverPlayer");
		Assert.True (health.GetComponent<Animator> ().enabled && health.GetComponent<CapsuleCollider> ().enabled);
		Assert.True (health.GetComponent<ThirdPersonCharacter> ().enabled && health.GetComponent<ThirdPersonUserControl> ().enabled);
	}

	[Fact]
	public void PickupsHealPayAndTheGunShopIsKnownWhileInIt () {
		HealthController health = Player ();
		Make<GameUI> ().panels.money = Make<Text> ();
		Collider bag = Thing ("healthBag");
		// A health bag is left alone at full health and only consumed, restoring 100, once the
		// player is hurt; a destroyed object then compares as false.
		health.gameObject.SendMessage ("OnTriggerEnter", bag);
		Assert.True (bag.gameObject);
		GlobalConstant.playerHealth = 40;
		health.gameObject.SendMessage ("OnTriggerEnter", bag);
		Assert.Equal (100, GlobalConstant.playerHealth);
		Assert.False (bag.gameObject);

		// Money adds 20, 30 or 40 to the 5 coins, writes the new total to the money text and
		// destroys the pickup.
		Data.Instance.SetCoins (5);
		Collider money = Thing ("money");
		health.gameObject.SendMessage ("OnTriggerEnter", money);
		Assert.Contains (Data.Instance.GetCoins (), new[] { 25, 35, 45 });
		Assert.Equal (Data.Instance.GetCoins () + "", GameUI.Instance.panels.money.text);
		Assert.False (money.gameObject);

		// Staying in GunShopingPoint sets the flag, and the exit sent here with the money collider
		// still clears it.
		health.gameObject.SendMessage ("OnTriggerStay", Thing ("GunShopingPoint"));
		Assert.True (GlobalConstant.isOnGunShopingPoint);
		health.gameObject.SendMessage ("OnTriggerExit", money);
		Assert.False (GlobalConstant.isOnGunShopingPoint);
	}

	// A car with its race tracker; the player's has the race's cameras.
	InfoItem Car (bool isPlayer) {
		// The AIContoller made here supplies the vehicle camera that a player win switches off,
		// and LastCamera starts hidden so that its activation on a win can be seen.
		InfoItem item = Make<InfoItem> ("car");
		item.isPlayer = isPlayer;
		item.aIVehicle = item.gameObject.AddComponent<AIVehicle> ();
		item.vehicleRigidbody = item.gameObject.AddComponent<Rigidbody> ();
		item.ShowInfoText = Make<Text> ();
		item.aIVehicle.LastCamera = new GameObject ("last camera");
		item.aIVehicle.LastCamera.SetActive (false);
		Make<AIContoller> ().vehicleCamera = Make<Camera> ();
		Engine.Frame ();
		return item;
	}

	// A checkpoint of the path, whose node leads to a next node at the given place.
	static Collider Node (int number, float nextZ = 0) {
		Collider node = Thing ("Node");
		NodeCounter counter = node.gameObject.AddComponent<NodeCounter> ();
		counter.CheckPointNum = number;
		counter.node = node.gameObject.AddComponent<Node> ();
		counter.node.nextNode = new GameObject ("next").transform;
		// nextZ places the next node, so with the car at the origin a value of 30 gives an
		// InfoItem distance of 30.
		counter.node.nextNode.position = new Vector3 (0, 0, nextZ);
		return node;
	}

	[Fact]
	public void PlayerCarTakesCheckpointsInOrderAndWinsOnlyPastTheHundredth () {
		// Outside mode 4 the tracker is disabled, so GlobalConstant.Mode is set before the car
		// under test is built.
		Assert.False (Car (true).enabled);
		GlobalConstant.Mode = 4;
		InfoItem item = Car (true);
		item.crossCheckPointCounter = 40;
		// From counter 40, checkpoint 38 behind and 55 too far ahead both flag the wrong way and
		// leave the counter at 40, while 45 is accepted below.
		foreach (int wrong in new[] { 38, 55 }) {
			item.gameObject.SendMessage ("OnTriggerEnter", Node (wrong));
			Assert.True (GlobalConstant.isWorngWay);
			Assert.Equal (40, item.crossCheckPointCounter);
		}
		Collider node = Node (45, 30);
		item.gameObject.SendMessage ("OnTriggerEnter", node);
		Assert.False (GlobalConstant.isWorngWay);
		Assert.Equal (45, item.crossCheckPointCounter);
		// An accepted checkpoint makes its next node the target; one frame later the distance to
		// it is measured and postionItem is copied to playerRank.
		Assert.Same (node.GetComponent<Node> ().nextNode, item.target);
		item.postionItem = 2;
		Engine.Frame ();
		Assert.Equal (30, item.distance);
		Assert.Equal (2, GlobalConstant.playerRank);

		// At exactly 100 the finish is ignored; at 101 it wins, shows LastCamera, hides the race
		// camera, stops the AI driver and sets drag to 1.
		item.crossCheckPointCounter = 100;
		item.gameObject.SendMessage ("OnTriggerEnter", Thing ("finishPoint"));
		Assert.False (GlobalConstant.isGameSuccess || item.aIVehicle.LastCamera.activeSelf);
		item.crossCheckPointCounter = 101;
		item.gameObject.SendMessage ("OnTriggerEnter", Thing ("finishPoint"));
		Assert.True (GlobalConstant.isGameSuccess && item.aIVehicle.LastCamera.activeSelf);
		Assert.False (AIContoller.manager.vehicleCamera.gameObject.activeSelf || item.aIVehicle.enabled);
		Assert.Equal (1, item.vehicleRigidbody.drag);
	}

	[Fact]
	public void AiCarShowsItsRankAndStopsAtTheFinish () {
		GlobalConstant.Mode = 4;
		InfoItem item = Car (false);
		string[] shown = { "1st", "2nd", "3rd", "4th", "5th" };
		// An AI car writes the ordinal of its postionItem into its label each frame, from 1st to
		// 5th.
		for (int rank = 1; rank <= shown.Length; rank++) {
			item.postionItem = rank;
			Engine.Frame ();
			Assert.Equal (shown [rank - 1], item.ShowInfoText.text);
		}
		item.gameObject.SendMessage ("OnTriggerEnter", Node (20));
		Assert.Equal (20, item.crossCheckPointCounter);
		// The finish hides the label, stops the driver and sets drag to 3, and after that
		// checkpoints stop counting, so 21 leaves the counter at 20.
		item.gameObject.SendMessage ("OnTriggerEnter", Thing ("finishPoint"));
		Assert.False (item.ShowInfoText.enabled || item.aIVehicle.enabled);
		Assert.Equal (3, item.vehicleRigidbody.drag);
		item.gameObject.SendMessage ("OnTriggerEnter", Node (21));
		Assert.Equal (20, item.crossCheckPointCounter);
	}

	[Fact]
	public void LookAtHeadFacesItsTargetEachFrame () {
		LookAtHead head = Make<LookAtHead> ();
		head.target = new GameObject ("target").transform;
		// The head is never moved, so the expected rotation is LookRotation of the target's own
		// position; two targets check that it follows on every frame.
		foreach (Vector3 place in new[] { new Vector3 (3, 0, 4), new Vector3 (-2, 1, 0) }) {
			head.target.position = place;
			Engine.Frame ();
			Assert.Equal (Quaternion.LookRotation (place), head.transform.rotation);
		}
	}
}
