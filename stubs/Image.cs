// Plain stand-in for the Unity engine.
namespace UnityEngine.UI {

	public class Image : Behaviour {

		public float fillAmount;
	}
}
