// Stand-in for the HWR weapon system asset: only its pool of spawned effects.
namespace HWRWeaponSystem {

	public static class WeaponSystem {

		public static ObjectPool Pool = new ObjectPool ();
	}
}
