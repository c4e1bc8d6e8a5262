// Plain stand-in for the Unity engine.
namespace UnityEngine.Playables {

	public class PlayableDirector : Behaviour {

		public PlayState state = PlayState.Playing;

		public void Pause () {
			state = PlayState.Paused;
		}
	}
}
