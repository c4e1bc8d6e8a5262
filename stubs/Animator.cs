// Plain stand-in for the Unity engine.
using System.Collections.Generic;

namespace UnityEngine {

	public class Animator : Behaviour {

		Dictionary<string, object> parameters = new Dictionary<string, object> ();

		/// <summary>
		/// Stores any name; Unity sets only parameters its controller defines.
		/// </summary>
		public void SetBool (string name, bool value) {
			parameters [name] = value;
		}

		public void SetFloat (string name, float value) {
			parameters [name] = value;
		}

		public bool GetBool (string name) {
			return parameters.ContainsKey (name) && (bool)parameters [name];
		}

		public float GetFloat (string name) {
			return parameters.ContainsKey (name) ? (float)parameters [name] : 0;
		}
	}
}
