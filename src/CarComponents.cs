using UnityEngine;

public class CarComponents : MonoBehaviour {

	public GameObject weaponBoxes;  // shown in the trunk at a weapon point
	public Transform door2nd;
	public Transform sitPoint2;
	public GameObject handleTrigger2;
}
