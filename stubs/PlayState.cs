// Plain stand-in for the Unity engine.
namespace UnityEngine.Playables {

	public enum PlayState { Paused, Playing }
}
