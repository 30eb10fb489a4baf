/*
 * An object that survives scene loads and carries the scene number and points between levels. Only
 * one copy is kept, and it removes itself when any level other than "waratterror" loads.
 */
using System;
using UnityEngine;

[System.Serializable]
public class interSceneW : MonoBehaviour
{


	public int scene;
	public string sceneName;
	public int points;

	public virtual void Awake()
	{
		DontDestroyOnLoad(gameObject);
		// The count includes this object, so a newly loaded duplicate destroys itself.
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}
	}

	public virtual void  OnLevelWasLoaded()
	{
		sceneName = Application.loadedLevelName;
		if (sceneName != "waratterror")
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
