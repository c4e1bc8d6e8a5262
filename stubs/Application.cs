// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public static class Application {

		public static void LoadLevel (string name) {
			SceneManagement.SceneManager.LoadSceneAsync (name);
		}
	}
}
