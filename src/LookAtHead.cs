using UnityEngine;

/// <summary>
/// Turns this object to face target every frame.
/// </summary>
public class LookAtHead : MonoBehaviour {

	public Transform target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (target);
	}
}
