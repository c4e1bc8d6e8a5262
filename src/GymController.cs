using UnityEngine;

/// <summary>
/// Holds exercise positions and an animator; it has no behaviour of its own.
/// </summary>
public class GymController : MonoBehaviour {

	Transform playerCurrentPosition;
	public Transform[] exercisePositions;

	public Animator animator;  // relevant to exercise script 
	// Use this for initialization
	void Start () {
	
	}
	

}
