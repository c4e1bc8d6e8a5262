// The start: plays Unity's part for the game scene, as the engine would after loading it, and
// prints what GameStory shows at each step; then launches the scene again with the prefs kept.
using System;
using System.Collections.Generic;
using UnityEngine;
using TouchControlsKit;

public static class Program {

	static void Main () {
		Launch ("First launch", 20);
		Engine.Reset (true);
		Launch ("Next launch", 1);
	}

	// Scene objects are created inactive, as a loading scene holds them until it is filled.
	static GameObject Make (string name) {
		GameObject go = new GameObject (name);
		go.SetActive (false);
		return go;
	}

	// The game scene's objects for GameStory, its fields filled; it wakes when its object is activated.
	public static GameStory LoadScene () {
		GameObject holder = Make ("GameStory");
		GameStory story = holder.AddComponent<GameStory> ();
		story.scene1 = new[] { Make ("scene 1") };
		story.scene2 = new[] { Make ("scene 2") };
		story.scene3 = new[] { Make ("scene 3") };
		story.FadeInOut = Make ("fade");
		story.OpenDoor = new GameObject ("door");
		Animator door = story.OpenDoor.AddComponent<Animator> ();
		door.enabled = false;
		story.gamePlayStartUp = new[] { Make ("start-up objects") };
		story.uiElement = new[] { Make ("UI") };
		TouchController touch = story.touchControl = new GameObject ("touch").AddComponent<TouchController> ();
		touch.touchZones = new TouchZone[11];
		for (int i = 0; i < touch.touchZones.Length; i++)
			touch.touchZones [i] = new TouchZone { disableGui = true };
		touch.sticks = new[] { new Stick { disableGui = true } };
		return story;
	}

	static void Launch (string title, float seconds) {
		Console.WriteLine (title + (PlayerPrefs.GetInt ("storyEnd") == 1 ? ": storyEnd is saved, the story is skipped" : ": the story plays"));
		GameStory story = LoadScene ();
		Animator door = story.OpenDoor.GetComponent<Animator> ();
		TouchController touch = story.touchControl;

		var shown = new Dictionary<string, Func<bool>> ();
		foreach (GameObject[] objects in new[] { story.scene1, story.scene2, story.scene3, story.gamePlayStartUp, story.uiElement }) {
			GameObject go = objects [0];
			shown [go.name] = () => go.activeSelf;
		}
		shown ["the screen fades"] = () => story.FadeInOut.activeSelf;
		shown ["door animation"] = () => door.enabled;
		for (int i = 0; i < touch.touchZones.Length; i++) {
			TouchZone zone = touch.touchZones [i];
			shown ["touch zone " + i] = () => !zone.disableGui;
		}
		shown ["stick 0"] = () => !touch.sticks [0].disableGui;
		shown ["storyEnd saved"] = () => PlayerPrefs.GetInt ("storyEnd") == 1;
		var was = new Dictionary<string, bool> ();
		foreach (var item in shown)
			was [item.Key] = item.Value ();

		story.gameObject.SetActive (true);
		for (int frame = 0; frame <= seconds * Engine.FramesPerSecond; frame++) {
			if (frame > 0)
				Engine.Frame ();
			foreach (var item in shown)
				if (item.Value () != was [item.Key]) {
					was [item.Key] = item.Value ();
					Console.WriteLine ("{0,6:0.00} s  {1}: {2}", Time.time, item.Key, was [item.Key] ? "on" : "off");
				}
			// The fade's own animation ends by hiding its object, so the next fade can show it again.
			story.FadeInOut.SetActive (false);
			was ["the screen fades"] = false;
		}
	}
}
