// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class Camera : Behaviour { }
}
