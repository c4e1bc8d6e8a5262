/*
 * Awake stores this instance in manager, so the most recently awakened one is the one shared.
 */
using UnityEngine;

public class AIContoller : MonoBehaviour {

	public static AIContoller manager;
	public Camera vehicleCamera;

	void Awake () {
		manager = this;
	}
}
