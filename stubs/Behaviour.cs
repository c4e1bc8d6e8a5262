// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class Behaviour : Component {

		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				bool was = isEnabled;
				isEnabled = value;
				if (value && !was && gameObject.activeSelf)
					Activate ();
			}
		}
	}
}
