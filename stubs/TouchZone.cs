// Stand-in for the TouchControlsKit asset (on-screen touch controls); it draws nothing.
namespace TouchControlsKit {

	public class TouchZone {

		public bool disableGui;
		public bool enableGetButton;
	}
}
