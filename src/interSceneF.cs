/*
 * Keeps a single scene and points holder alive across loads of the letfishlive scene.
 */
using UnityEngine;

[System.Serializable]
public class interSceneF : MonoBehaviour
{
	public int scene;
	public string sceneName;
	public int points;

	public void Awake ()
	{
		DontDestroyOnLoad(gameObject);
		// A newly loaded copy also finds the kept holder, so it removes itself.
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}
	}

	public void OnLevelWasLoaded ()
	{
		// Leaving the letfishlive scene removes the holder.
		sceneName = Application.loadedLevelName;
		if (sceneName != "letfishlive")
		{
			Destroy(gameObject);
		}
	}
}
