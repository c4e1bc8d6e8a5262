using UnityEngine;

public class GameController : MonoBehaviour {

	public GameObject CompleteScene;  // root of the outdoor scene

	public void SceneActive () {
		CompleteScene.SetActive (true);
	}
}
