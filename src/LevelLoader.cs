/*
 * Once LoadScene is called, the loading bar fills by 0.01 each frame; at 0.8, which takes 80
 * frames from empty, it loads GamePlay and saves the first-run flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Playables;

public class LevelLoader : MonoBehaviour {

	bool isLoading;
	public Image loagingBar;
	public GameObject loadingPannel;
	public PlayableDirector timeline;
	public GameObject SkipButton;
	void OnEnable()
	{
		// The timeline is paused whenever this object is enabled.
		timeline.Pause ();
	}

	public void LoadScene()
	{
		loadingPannel.SetActive (true);
		isLoading = true;
		SkipButton.SetActive (false);
	}



	void Update () {

		if (isLoading)
		{
			loagingBar.fillAmount += 0.01f;
			if (loagingBar.fillAmount >= 0.8f)
			{
				isLoading = false;
				Application.LoadLevel ("GamePlay");
				Data.Instance.SetFirstTimeRun (1);
			}
		}
	}

}
