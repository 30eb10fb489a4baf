/*
 * Keeps one object holding scene and points alive across scene loads, and removes it when any
 * scene other than "skiing" loads.
 */
using UnityEngine;

[System.Serializable]
public class interSceneI : MonoBehaviour {
	public int scene;
	public string sceneName;
	public int points;


	public void Awake () {
	   DontDestroyOnLoad(gameObject);
		// A copy arriving with a reload finds the first one and destroys itself, so the earliest
		// instance survives.
		if (FindObjectsOfType(GetType()).Length > 1) 
		   Destroy(gameObject);
	}

	public void OnLevelWasLoaded (){
		sceneName = Application.loadedLevelName;
		if(sceneName != "skiing") Destroy(gameObject);
	}
}
