// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}
}
