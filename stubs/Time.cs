// Plain stand-in for the Unity engine.
namespace UnityEngine {

	public static class Time {

		public static float time { get { return (float)Engine.now; } }

		// Every frame of the stand-in lasts the same.
		public static float deltaTime { get { return 1f / Engine.FramesPerSecond; } }
	}
}
