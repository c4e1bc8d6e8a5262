// Plain stand-in for the Unity engine.
// The prefs are kept in memory for as long as the process runs.
using System.Collections.Generic;

namespace UnityEngine {

	public static class PlayerPrefs {

		static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static int GetInt (string key) {
			return values.ContainsKey (key) && values [key] is int ? (int)values [key] : 0;
		}

		public static void SetInt (string key, int value) {
			values [key] = value;
		}

		public static string GetString (string key) {
			return values.ContainsKey (key) && values [key] is string ? (string)values [key] : "";
		}

		public static void SetString (string key, string value) {
			values [key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}
}
