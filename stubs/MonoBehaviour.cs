// Plain stand-in for the Unity engine.
using System.Collections;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour : Behaviour {

		bool awoken;
		internal bool started;

		internal override void Activate () {
			if (!awoken) {
				awoken = true;
				Send ("Awake");
			}
			if (enabled)
				Send ("OnEnable");
		}

		// Calls a method by name, private ones too; one that takes no argument is called without it.
		internal void Send (string methodName, object value = null) {
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { value });
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}

		public void StopAllCoroutines () {
			Engine.routines.RemoveAll (r => r.owner == this);
		}

		public void Invoke (string methodName, float time) {
			Engine.Later (time, () => Send (methodName));
		}

		public static void print (object message) {
			System.Console.WriteLine (message);
		}
	}
}
