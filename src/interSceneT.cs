/*
 * Keeps one holder of scene number and points, starting at scene 1, alive across reloads of
 * tankvelrodex.
 */
using UnityEngine;

[System.Serializable]
public class interSceneT : MonoBehaviour
{
	public int scene = 1;
	public string sceneName;
	public int points;

	public void Awake ()
	{
		DontDestroyOnLoad(gameObject);
		// With a holder already kept, the count reaches two and this copy destroys itself.
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}
	}

	public void OnLevelWasLoaded ()
	{
		// Leaving the tankvelrodex scene removes the holder.
		sceneName = Application.loadedLevelName;
		if (sceneName != "tankvelrodex")
		{
			Destroy(gameObject);
		}
	}
}
