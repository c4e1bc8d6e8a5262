// Stand-in for the minimap asset's item: the item shows on the minimap while it is enabled.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour {

	public void HideItem () {
		enabled = false;
	}
}
