// Plain stand-in for the Unity engine.
namespace UnityEngine.SceneManagement {

	public struct Scene {

		public string name { get; internal set; }
	}
}
