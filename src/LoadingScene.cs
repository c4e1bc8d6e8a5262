/*
 * After a one-second delay, loads asynchronously the scene named for GlobalConstant.Mode. A Mode
 * value without a matching check loads nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// LoadScene is called by name, so its name must match this string.
		Invoke ("LoadScene", 1f);
	}
	
	void LoadScene()
	{
		if (GlobalConstant.Mode == 1) 
		{
			SceneManager.LoadSceneAsync ("Chasing");
		}

		if (GlobalConstant.Mode == 2) 
		{
			SceneManager.LoadSceneAsync ("MegaRamp");
		}

		if (GlobalConstant.Mode == 3) 
		{
			SceneManager.LoadSceneAsync ("OpenShooting");
		}

		if (GlobalConstant.Mode == 4) 
		{
			SceneManager.LoadSceneAsync ("Racing");
		}

		if (GlobalConstant.Mode == 5) 
		{
			SceneManager.LoadSceneAsync ("");
		}

		if (GlobalConstant.Mode == 6) 
		{
			SceneManager.LoadSceneAsync ("OpenWorld");
		}

		if (GlobalConstant.Mode == 7) 
		{
			SceneManager.LoadSceneAsync ("StuntMode");
		}
		
	}
}
