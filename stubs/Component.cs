// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		// Called when the component's object becomes active.
		internal virtual void Activate () { }
	}
}
