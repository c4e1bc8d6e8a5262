// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}
}
