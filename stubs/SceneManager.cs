// Plain stand-in for the Unity engine.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		static Scene active;

		// The scene is not built here: it only becomes the active one.
		public static void LoadSceneAsync (string sceneName) {
			active = new Scene { name = sceneName };
		}

		public static Scene GetActiveScene () {
			return active;
		}
	}
}
