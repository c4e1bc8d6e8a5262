// Stand-in for the HWR weapon system asset: only its pool of spawned effects.
using UnityEngine;

namespace HWRWeaponSystem {

	public class ObjectPool {

		// Places a copy of the prefab there; it is destroyed when its life is over.
		public GameObject Instantiate (GameObject prefab, Vector3 position, Quaternion rotation, float life) {
			GameObject copy = new GameObject (prefab.name + "(Clone)");
			copy.tag = prefab.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Later (life, () => Object.Destroy (copy));
			return copy;
		}
	}
}
