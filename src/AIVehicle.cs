using UnityEngine;

public class AIVehicle : MonoBehaviour {

	public VehicleStatus vehicleStatus;
	public GameObject LastCamera;  // shown when the player finishes the race
}
