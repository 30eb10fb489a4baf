/*
 * Keeps one object alive across scene loads to carry scene and points; a duplicate destroys
 * itself, and loading "dashboard" destroys it.
 */
using UnityEngine;

[System.Serializable]
public class interSceneE : MonoBehaviour
{
	public int scene;
	public int points;
	public string sceneName;
	public virtual void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(this.gameObject);
		}
	}

	public virtual void OnLevelWasLoaded()
	{
		sceneName = Application.loadedLevelName;
		if (sceneName == "dashboard")
		{
			Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
