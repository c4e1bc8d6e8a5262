// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class HeaderAttribute : System.Attribute {

		public HeaderAttribute (string header) { }
	}
}
