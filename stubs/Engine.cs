// Plain stand-in for the Unity engine.
// The engine's loop, which Unity keeps to itself: a test or the example plays frames with it.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Engine {

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Routine> routines = new List<Routine> ();
		static List<Tuple<double, Action>> pending = new List<Tuple<double, Action>> ();
		public const int FramesPerSecond = 50;
		internal static double now;
		static int frames;

		// Time lands on whole frames, so a wait is over when this little is left of it.
		const double Margin = 1e-6;

		internal static void Later (float seconds, Action action) {
			pending.Add (Tuple.Create (now + seconds, action));
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			if (!r.steps.MoveNext ())
				routines.Remove (r);
			else
				r.resumeAt = now + (r.steps.Current is WaitForSeconds ? ((WaitForSeconds)r.steps.Current).seconds : Margin * 2);
		}

		// Plays one frame: Start then Update on each enabled MonoBehaviour of the active objects,
		// then the coroutines and Invoke calls that are due.
		public static void Frame () {
			frames++;
			now = (double)frames / FramesPerSecond;
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour m = c as MonoBehaviour;
					if (m == null || !go.activeSelf || !m.enabled)
						continue;
					if (!m.started) {
						m.started = true;
						m.Send ("Start");
					}
					if (m.enabled)
						m.Send ("Update");
				}
			foreach (Routine r in routines.ToArray ())
				if (routines.Contains (r) && r.resumeAt <= now + Margin)
					Step (r);
			foreach (Tuple<double, Action> call in pending.ToArray ())
				if (call.Item1 <= now + Margin) {
					pending.Remove (call);
					call.Item2 ();
				}
		}

		public static void Play (float seconds) {
			for (int i = (int)Math.Round (seconds / Time.deltaTime); i > 0; i--)
				Frame ();
		}

		// Clears all objects, time and pending calls (and the prefs, unless they are kept for the
		// next launch).
		public static void Reset (bool keepPrefs = false) {
			objects.Clear ();
			routines.Clear ();
			pending.Clear ();
			now = 0;
			frames = 0;
			SceneManager.LoadSceneAsync ("");
			if (!keepPrefs)
				PlayerPrefs.DeleteAll ();
		}
	}
}
