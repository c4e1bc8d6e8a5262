// Plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class GameObject : Object {

		internal List<Component> components = new List<Component> ();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		/// <summary>
		/// Turning off calls no OnDisable here, unlike Unity, which calls it on each enabled
		/// script.
		/// </summary>
		public void SetActive (bool value) {
			if (active == value)
				return;
			active = value;
			if (value)
				foreach (Component c in components.ToArray ())
					c.Activate ();
		}

		public bool CompareTag (string value) {
			return tag == value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			// Unity serializes public arrays as empty ones, never null.
			foreach (FieldInfo f in typeof(T).GetFields ())
				if (f.FieldType.IsArray && f.GetValue (c) == null)
					f.SetValue (c, System.Array.CreateInstance (f.FieldType.GetElementType (), 0));
			components.Add (c);
			if (active)
				c.Activate ();
			return c;
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		// What physics and UI buttons do here: calls the method on each MonoBehaviour of the object.
		public void SendMessage (string methodName, object value = null) {
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Send (methodName, value);
		}

		/// <summary>
		/// Matches the whole name only; Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.objects)
				if (go.activeSelf && go.name == name)
					return go;
			return null;
		}
	}
}
