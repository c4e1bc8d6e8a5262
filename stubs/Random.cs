// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public static class Random {

		static System.Random generator = new System.Random ();

		// The upper bound is excluded.
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}
}
