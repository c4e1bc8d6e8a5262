/*
 * Plays a timed intro story of three scene groups on first launch, or skips straight to the
 * playable state once a saved flag says the story has already been seen. Awake reads the
 * "storyEnd" value from PlayerPrefs to choose the path. The story coroutine sets that value to 1
 * when it finishes, so later loads take the skip path. Both paths end by showing the UI objects
 * and clearing disableGui on entries of touchControl's touch zones and sticks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameStory : MonoBehaviour {
    public GameObject[] scene1;
    public GameObject[] scene2;
    public GameObject[] scene3;
    public GameObject FadeInOut;
    public GameObject OpenDoor;
    public GameObject[] gamePlayStartUp;
    public GameObject[] uiElement;
    public TouchController touchControl;


    public GameStory() { }

    public void Awake() {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run plays the story.
        if (PlayerPrefs.GetInt("storyEnd") != 1) {
            StartCoroutine(ShowGameStory());
        } else {
            for (int i = 0; i < uiElement.Length; i++)
                uiElement[i].SetActive(true);
            for (int i = 0; i < scene1.Length; i++)
                scene1[i].SetActive(false);
            // Clearing disableGui on these zones and on stick 0 turns those on-screen controls
            // back on.
            touchControl.touchZones[2].disableGui = false;
            touchControl.touchZones[3].disableGui = false;
            touchControl.touchZones[4].disableGui = false;
            touchControl.touchZones[5].disableGui = false;
            touchControl.touchZones[6].disableGui = false;
            touchControl.sticks[0].disableGui = false;

            // The startup gameplay objects are shown only while "DoorOut" is not 1.
            if (PlayerPrefs.GetInt("DoorOut") != 1) {
                for (int i = 0; i < gamePlayStartUp.Length; i++)
                    gamePlayStartUp[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Timeline: wait 1 s, show scene1 for 5 s, then activate FadeInOut. After 1 s, swap to scene2,
    /// wait 0.5 s, start the door animation, and wait 4 s. Repeat the fade and swap for scene3 and
    /// for gameplay, which makes 1+5+1+0.5+4+1+5+1+1 = 19.5 s before controls return.
    /// </summary>
    IEnumerator ShowGameStory() {
        yield return new WaitForSeconds(1);


        for (int i = 0; i < scene1.Length; i++) {
            scene1[i].SetActive(true);
        }

        yield return new WaitForSeconds(5);
        FadeInOut.SetActive(true);
        yield return new WaitForSeconds(1);

        for (int i = 0; i < scene2.Length; i++) {
            scene2[i].SetActive(true);
        }

        for (int i = 0; i < scene1.Length; i++) {
            scene1[i].SetActive(false);
        }

        yield return new WaitForSeconds(0.5f);

        // Enabling the Animator is what starts OpenDoor's animation while scene2 is showing.
        OpenDoor.GetComponent<Animator>().enabled = true;

        yield return new WaitForSeconds(4);

        FadeInOut.SetActive(true);

        yield return new WaitForSeconds(1);

        for (int i = 0; i < scene3.Length; i++) {
            scene3[i].SetActive(true);
        }

        for (int i = 0; i < scene2.Length; i++) {
            scene2[i].SetActive(false);
        }


        yield return new WaitForSeconds(5);

        FadeInOut.SetActive(true);

        yield return new WaitForSeconds(1);

        for (int i = 0; i < scene3.Length; i++) {
            scene3[i].SetActive(false);
        }

        for (int i = 0; i < gamePlayStartUp.Length; i++) {
            gamePlayStartUp[i].SetActive(true);
        }
        for (int i = 0; i < uiElement.Length; i++) {
            uiElement[i].SetActive(true);
        }

        yield return new WaitForSeconds(1);
        touchControl.touchZones[3].disableGui = false;
        touchControl.touchZones[4].disableGui = false;
        touchControl.touchZones[5].disableGui = false;
        touchControl.touchZones[6].disableGui = false;
        touchControl.sticks[0].disableGui = false;

        // Storing 1 makes every later Awake skip the story.
        PlayerPrefs.SetInt("storyEnd", 1);
        StopAllCoroutines();
    }


    void Start() { }

    void Update() { }
}
