/*
 * Awake publishes this instance as Instance; panels.money is the Text the coin total appears in.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameUI : MonoBehaviour {

	public static GameUI Instance;

	[System.Serializable]
	public class Panels {
		public Text money;
	}

	public Panels panels = new Panels ();

	void Awake () {
		Instance = this;
	}
}
