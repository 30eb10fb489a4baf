/*
 * Carries a scene number across loads as a single instance, only into "shootingball".
 */
using UnityEngine;

[System.Serializable]
public class interSceneB : MonoBehaviour
{
	public int scene;
	public string sceneName;
	public int points;
	
	public void Awake (){
		DontDestroyOnLoad(gameObject);
		// Any later copy destroys itself, leaving the first instance.
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}
	}

	public void OnLevelWasLoaded ()
	{
		sceneName=Application.loadedLevelName;
		if(sceneName!="shootingball")
		{
			Destroy(gameObject);
			if(scene == 17)
			{
				// Int Random.Range excludes 16, giving 0 to 15.
				scene=Random.Range(0, 16);
			}
		}

	}
}
