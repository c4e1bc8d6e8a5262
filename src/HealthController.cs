/*
 * Reads player health from the static GlobalConstant.playerHealth, which triggers change. Update
 * copies the static value into HP each frame and, on first reaching zero, sets game over, plays
 * the death animation and disables control. Enemy hits take 1 point while an enemy fight is on,
 * health bags restore 100, and money pickups add 20, 30 or 40 coins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HealthController : MonoBehaviour {


	Animator animator;

	ThirdPersonUserControl controler;

	public GameObject bloodparticle;
	public Transform particlePos;

	public float HP = 100;

	SoundManger soundManager;

	int[] coins = new int[]{20,30,40};
	// Use this for initialization
	void Start () 
	{
		animator = GetComponent<Animator> ();
		controler = GetComponent <ThirdPersonUserControl> ();
		GlobalConstant.playerHealth = HP;
		soundManager = FindObjectOfType<SoundManger>();
		// This overrides the value copied from HP just above, so starting health is always 100.
		GlobalConstant.playerHealth = 100;
		GlobalConstant.isFastRunnig = false;
	}

	bool isDead;
	bool ishited;


	void PlayerDead()
	{
		AchievementUpdater.Instance.Add ("DIE 10 TIME", 1);
		animator.SetBool ("isDead",true);
	
		controler.enabled = false;
	}

	void Update ()
	{
		HP = GlobalConstant.playerHealth;
		// isDead makes the death sequence run once, even though HP stays at or below zero on later
		// frames.
		if (HP <= 0 && !isDead) 
		{	
			GlobalConstant.isGameOver = true;
			PlayerDead ();
			isDead = true;
			GetComponent <HeadLookController> ().enabled = false;
			GetComponent <ThirdPersonUserControl> ().enabled = false;
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "EnemyfightingOrgan" && GlobalConstant.isEnemyFight) 
		{
			soundManager.PlayerHitedSound ();
			print ("istriggerCall");

			// Each hit removes one point, so 100 hits from full health reach zero.
			GlobalConstant.playerHealth--;
			if(HWRWeaponSystem.WeaponSystem.Pool != null) 
			{
				HWRWeaponSystem.WeaponSystem.Pool.Instantiate(bloodparticle,particlePos.transform.position,particlePos.transform.rotation,1);
					
			}

		}

		// A bag is used and destroyed only when health is below 100.
		if (other.gameObject.tag == "healthBag" && GlobalConstant.playerHealth < 100) 
		{
			GlobalConstant.playerHealth = 100;
			Destroy (other.gameObject);
		}

		if (other.gameObject.tag == "money" ) 
		{
			int  money = Data.Instance.GetCoins ();

			// The integer Random.Range excludes its maximum, so the index is 0 to 2 and picks 20,
			// 30 or 40.
			money += coins[Random.Range(0,coins.Length)];
			Data.Instance.SetCoins (money);

			GameUI.Instance.panels.money.text = Data.Instance.GetCoins() + "";
			Destroy (other.gameObject);
		}

	}

	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "GunShopingPoint") 
		{
			GlobalConstant.isOnGunShopingPoint = true;
		}


	}
	/// <summary>
	/// Leaving any trigger clears the flag, not only the gun shop point.
	/// </summary>
	void OnTriggerExit()
	{
		GlobalConstant.isOnGunShopingPoint = false;
	}

	void RecoverPlayer()
	{
		animator.enabled = true;
		GetComponent<CapsuleCollider> ().enabled = true;
		GetComponent<ThirdPersonCharacter> ().enabled = true;
		GetComponent<ThirdPersonUserControl> ().enabled = true;
	}


}
