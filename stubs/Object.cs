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
			foreach (GameObject go in Engine.objects)
				if (go.activeSelf && go.GetComponent<T> () != null)
					return go.GetComponent<T> ();
			return null;
		}

		// Unity's test for a live object: false once destroyed.
		public static implicit operator bool (Object obj) {
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}
	}
}
