// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class Collider : Component {

		public bool enabled = true;
	}
}
