// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class Rigidbody : Component {

		public bool isKinematic;
		public Vector3 velocity;
		public float drag;
	}
}
