using UnityEngine;

/// <summary>
/// Numbers a checkpoint of the racing path.
/// </summary>
public class NodeCounter : MonoBehaviour {

	public int CheckPointNum;
	public Node node;
}
