using UnityEngine;

/// <summary>
/// A node of the racing path.
/// </summary>
public class Node : MonoBehaviour {

	public Transform nextNode;
}
