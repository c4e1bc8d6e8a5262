/*
 * Three references, set from outside, for a door point, a sit point and a trigger handle.
 */
using UnityEngine;

public class AIPassenger : MonoBehaviour {

	public Transform doorPoint;
	public Transform sitPoint;
	public GameObject triggerHandle;
}
