// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class CapsuleCollider : Collider { }
}
