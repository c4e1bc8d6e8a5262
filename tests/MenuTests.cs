/*
 * Checks the menu flow through public fields and button handlers: the intro loader's timeline and
 * loading bar, the level panel built from unlock counts saved in PlayerPrefs, the loading screen
 * that picks a scene from GlobalConstant.Mode, and store price labels. Each test builds its
 * objects with Make and sets their fields before the object turns active. It then moves time with
 * Engine.Frame or Engine.Play and reads the results from PlayerPrefs, static fields and the active
 * scene name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The intro loader, level selection, loading screen and store prices; button handlers are called as
/// a UI button calls them.
/// </summary>
public class MenuTests : EngineTest {

	[Fact]
	public void IntroLoaderPausesTheIntroThenLoadsGamePlayWhenTheBarIsFull () {
		// The loader is made inactive so that its timeline, bar, panel and skip button are
		// assigned before it wakes, and activating it is what leaves the timeline paused.
		LevelLoader loader = Make<LevelLoader> ("loader", false);
		loader.timeline = Make<PlayableDirector> ();
		loader.loagingBar = Make<Image> ();
		loader.loadingPannel = Hidden ("loading");
		loader.SkipButton = new GameObject ("skip");
		loader.gameObject.SetActive (true);
		Assert.Equal (PlayState.Paused, loader.timeline.state);
		// A full second without LoadScene leaves the bar empty, so the bar only fills once loading
		// has been started.
		Engine.Play (1);
		Assert.Equal (0, loader.loagingBar.fillAmount);

		loader.LoadScene ();
		Assert.True (loader.loadingPannel.activeSelf);
		Assert.False (loader.SkipButton.activeSelf);
		// Frames are counted until a scene becomes active, capped at 100 so that a load which
		// never completes fails the test instead of looping forever; the name stays empty until a
		// load lands.
		int frames = 0;
		for (; SceneManager.GetActiveScene ().name == "" && frames < 100; frames++) {
			// While it waits the bar stays under 0.8 and FirstTimeRun stays 0, so the flag is only
			// written when the switch to GamePlay happens.
			Assert.True (loader.loagingBar.fillAmount < 0.8f);
			Assert.Equal (0, PlayerPrefs.GetInt ("FirstTimeRun"));
			Engine.Frame ();
		}
		Assert.Equal ("GamePlay", SceneManager.GetActiveScene ().name);
		// The load must take 80 or 81 frames, which pins how fast the bar fills per frame to
		// within one frame.
		Assert.InRange (frames, 80, 81);
		Assert.Equal (1, PlayerPrefs.GetInt ("FirstTimeRun"));
	}

	/// <summary>
	/// Builds a level panel for the given mode with five hidden level buttons, five lock images and
	/// a sound manager whose effects source the handlers play; the panel is activated last so that
	/// its mode and arrays are in place when it starts.
	/// </summary>
	LevelSelection Selection (LevelSelection.Mode mode) {
		Make<SoundManger> ().effects = Make<AudioSource> ();
		LevelSelection panel = Make<LevelSelection> ("levels", false);
		panel.mode = mode;
		panel.levelButtons = Enumerable.Range (0, 5).Select (i => Hidden ("level " + i)).ToArray ();
		panel.locksImg = Enumerable.Range (0, 5).Select (i => new GameObject ("lock " + i)).ToArray ();
		panel.modeSelection = Hidden ("modes");
		panel.gameObject.SetActive (true);
		return panel;
	}

	/// <summary>
	/// Each row gives the mode, the key suffix its unlock count is saved under, that count, and the
	/// expected buttons with '+' for active. Racing with 3 saved opens four buttons and Stunt with
	/// nothing saved opens one, so one more than the saved count opens, while Driving opens none
	/// even with a Chase count saved.
	/// </summary>
	[Theory]
	[InlineData (LevelSelection.Mode.Chasing, "Chase", 2, "+++--")]
	[InlineData (LevelSelection.Mode.Shooting, "Shoot", 1, "++---")]
	[InlineData (LevelSelection.Mode.Racing, "Race", 3, "++++-")]
	[InlineData (LevelSelection.Mode.Fighting, "Fight", 4, "+++++")]
	[InlineData (LevelSelection.Mode.Stunt, "Stunt", 0, "+----")]
	[InlineData (LevelSelection.Mode.Driving, "Chase", 2, "-----")]
	public void LevelSelectionOpensTheUnlockedLevels (LevelSelection.Mode mode, string saved, int unlocked, string opened) {
		// A count of zero is not saved, so the panel reads a missing key.
		if (unlocked > 0)
			PlayerPrefs.SetInt ("UnlockLevelMode" + saved, unlocked);
		// The three static totals are zeroed first so that the checks after a frame see only what
		// this panel writes: 4 for the selected mode and 0 for the others.
		LevelSelection.totalChaseLevel = LevelSelection.totalShootingLevel = LevelSelection.totalStuntLevel = 0;
		LevelSelection panel = Selection (mode);
		Assert.Equal (opened, new string (panel.levelButtons.Select (b => b.activeSelf ? '+' : '-').ToArray ()));
		// Each lock image is shown exactly when its button is hidden.
		Assert.All (Enumerable.Range (0, 5), i => Assert.NotEqual (panel.levelButtons [i].activeSelf, panel.locksImg [i].activeSelf));
		Engine.Frame ();
		Assert.Equal (mode == LevelSelection.Mode.Chasing ? 4 : 0, LevelSelection.totalChaseLevel);
		Assert.Equal (mode == LevelSelection.Mode.Shooting ? 4 : 0, LevelSelection.totalShootingLevel);
		Assert.Equal (mode == LevelSelection.Mode.Stunt ? 4 : 0, LevelSelection.totalStuntLevel);
	}

	[Fact]
	public void LevelAndBackButtonsChooseAndLeaveWithAClick () {
		LevelSelection panel = Selection (LevelSelection.Mode.Racing);
		AudioSource click = panel.soundmanager.effects;
		// levelBtnClick stores the level in GlobalConstant.currentLevel and plays the click.
		panel.levelBtnClick (3);
		Assert.Equal (3, GlobalConstant.currentLevel);
		Assert.True (click.isPlaying);
		// The click flag is cleared by hand so that the back button's own click can be seen.
		click.isPlaying = false;
		panel.BtnBack ();
		Assert.True (panel.modeSelection.activeSelf && click.isPlaying);
		Assert.False (panel.gameObject.activeSelf);
	}

	/// <summary>
	/// Modes 1 to 4, 6 and 7 each map to a scene name, while mode 8 loads nothing within the
	/// checked time.
	/// </summary>
	[Theory]
	[InlineData (1, "Chasing")]
	[InlineData (2, "MegaRamp")]
	[InlineData (3, "OpenShooting")]
	[InlineData (4, "Racing")]
	[InlineData (6, "OpenWorld")]
	[InlineData (7, "StuntMode")]
	[InlineData (8, "")]
	public void LoadingScreenLoadsTheModesSceneOneSecondAfterItStarts (int mode, string scene) {
		GlobalConstant.Mode = mode;
		Make<LoadingScene> ();
		Engine.Frame ();
		// After the first frame plus 0.98 s nothing has loaded, and the following frame is
		// expected to bring the load.
		Engine.Play (0.98f);
		Assert.Equal ("", SceneManager.GetActiveScene ().name);
		Engine.Frame ();
		Assert.Equal (scene, SceneManager.GetActiveScene ().name);
	}

	/// <summary>
	/// With both flags set the remove-ads price wins; with neither the label keeps its own text.
	/// </summary>
	[Theory]
	[InlineData (true, false, "$1.99")]
	[InlineData (false, true, "$4.99")]
	[InlineData (true, true, "$1.99")]
	[InlineData (false, false, "Buy")]
	public void StoreLabelsShowTheirPrice (bool removeAd, bool unlockAll, string shown) {
		// These static fields are where LocalPrice takes its prices from after a frame.
		MyIAPManager_GT.removeAdsPriceText = "$1.99";
		MyIAPManager_GT.unlockAllPriceText = "$4.99";
		LocalPrice label = Make<LocalPrice> ();
		label.price = Make<Text> ();
		label.price.text = "Buy";
		label.isRemoveAd = removeAd;
		label.isUnlockAll = unlockAll;
		Engine.Frame ();
		Assert.Equal (shown, label.price.text);
	}
}
