/*
 * Plays the opening story from Program.LoadScene against a timetable on a first launch, and checks
 * the play state restored at once on later launches from the storyEnd and DoorOut keys.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests : EngineTest {

	[Fact]
	public void FirstLaunchPlaysEachStepOnTime () {
		GameStory story = Program.LoadScene ();
		GameObject fade = story.FadeInOut;
		Func<GameObject[], bool> shown = objects => objects [0].activeSelf;
		// Each step pairs a time in seconds with a check that must be false the frame before and
		// true on the frame that reaches it; fade is switched off after each step so that the next
		// fade is seen afresh.
		var steps = new (float time, Func<bool> done)[] {
			(1, () => shown (story.scene1)),
			(6, () => fade.activeSelf),
			(7, () => shown (story.scene2) && !shown (story.scene1)),
			(7.5f, () => story.OpenDoor.GetComponent<Animator> ().enabled),
			(11.5f, () => fade.activeSelf),
			(12.5f, () => shown (story.scene3) && !shown (story.scene2)),
			(17.5f, () => fade.activeSelf),
			(18.5f, () => !shown (story.scene3) && shown (story.gamePlayStartUp) && shown (story.uiElement)),
			(19.5f, () => PlayerPrefs.GetInt ("storyEnd") == 1),
		};
		story.gameObject.SetActive (true);
		foreach (var step in steps) {
			// Playing to one frame short of the step time leaves a single frame to cross it, which
			// pins each step to that frame.
			Engine.Play (step.time - Time.time - Time.deltaTime);
			Assert.False (step.done (), "before " + step.time + " s");
			Engine.Frame ();
			Assert.True (step.done (), "at " + step.time + " s");
			fade.SetActive (false);
		}
		// After the story, touch zones 3 to 6 and the first stick are enabled while zone 2 stays
		// disabled.
		Assert.True (Enumerable.Range (3, 4).All (i => !story.touchControl.touchZones [i].disableGui));
		Assert.False (story.touchControl.sticks [0].disableGui);
		Assert.True (story.touchControl.touchZones [2].disableGui);
	}

	[Theory]
	[InlineData (0, true)]
	[InlineData (1, false)]
	public void LaterLaunchRestoresThePlayStateAtOnce (int doorOut, bool startUpShown) {
		PlayerPrefs.SetInt ("storyEnd", 1);
		PlayerPrefs.SetInt ("DoorOut", doorOut);
		GameStory story = Program.LoadScene ();
		story.scene1 [0].SetActive (true);
		story.gameObject.SetActive (true);
		Assert.True (story.uiElement [0].activeSelf);
		Assert.False (story.scene1 [0].activeSelf);
		// Zones 2 to 6 come on at once, scene1 is hidden even though it was shown first, and the
		// start-up objects appear only when DoorOut is 0.
		Assert.True (Enumerable.Range (2, 5).All (i => !story.touchControl.touchZones [i].disableGui));
		Assert.False (story.touchControl.sticks [0].disableGui);
		Assert.Equal (startUpShown, story.gamePlayStartUp [0].activeSelf);
	}
}
