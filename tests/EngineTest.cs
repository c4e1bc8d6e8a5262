using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world: no objects, prefs or pending calls, time 0, and the game's
/// global state cleared.
/// </summary>
public abstract class EngineTest {

	protected EngineTest () {
		Engine.Reset ();
		foreach (FieldInfo field in typeof(GlobalConstant).GetFields ())
			field.SetValue (null, System.Activator.CreateInstance (field.FieldType));
	}

	// A component on a new object; an inactive object wakes it at its first SetActive (true).
	protected static T Make<T> (string name = "object", bool active = true) where T : Component, new() {
		GameObject go = new GameObject (name);
		go.SetActive (active);
		return go.AddComponent<T> ();
	}

	protected static GameObject Hidden (string name) {
		GameObject go = new GameObject (name);
		go.SetActive (false);
		return go;
	}
}
