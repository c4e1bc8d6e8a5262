using UnityEngine;

public class CarActivationController : MonoBehaviour {

	public GameObject buyPoint;  // the showroom's buy point

	public void ShowBuyPoint () {
		buyPoint.SetActive (true);
	}
}
