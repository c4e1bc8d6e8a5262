// Stand-in for the TouchControlsKit asset (on-screen touch controls); it draws nothing.
using UnityEngine;
using TouchControlsKit;

public class TouchController : MonoBehaviour {

	public TouchZone[] touchZones;
	public Stick[] sticks;
}
