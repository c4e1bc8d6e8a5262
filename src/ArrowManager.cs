/*
 * An empty component: it adds no behaviour of its own.
 */
using UnityEngine;

public class ArrowManager : MonoBehaviour {
}
