// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class Object {

		public string name;
		bool destroyed;

		public static void Destroy (Object obj) {
			obj.destroyed = true;
			if (obj is GameObject)
				Engine.objects.Remove ((GameObject)obj);
		}

		public static T FindObjectOfType<T> () where T : Object {
			foreach (GameObject go in Engine.objects) {
				T found = go.GetComponent<T> ();
				if (go.activeSelf && found != null)
					return found;
			}
			return null;
		}

		// Unity's test for a live object: false once destroyed.
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}
	}
}
