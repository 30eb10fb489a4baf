/*
 * On start and after each scene load, waits 0.1 seconds and then sends messages to the other
 * components on this GameObject. It hides and destroys any banner, sends a top or bottom position
 * for the loaded scene, requests a banner and an interstitial at end of frame, and shows the
 * banner three seconds later. By default SendMessage logs an error if no component handles a
 * message.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class add_admob : MonoBehaviour
{
	public string sceneName;
	
	public IEnumerator Start () 
	{
		yield return new WaitForSeconds(0.1f);
		StartCoroutine(aa());
	}
	public IEnumerator OnLevelWasLoaded()
	{
		yield return new WaitForSeconds(0.1f);
		StartCoroutine(aa());
	}
	public int myP;
	public IEnumerator aa()
	{
		SendMessage("hideBan");// to hide any previously opened banne
		SendMessage("destroyBan");//destroy if any existing
		
		
		sceneName = Application.loadedLevelName;
		// Scenes not listed below send no position message before the banner is requested.
		if ( sceneName=="dashboard")
		{
			SendMessage("banBottom");
		}
		if ( sceneName=="waratterror")
		{
			SendMessage("banBottom");
		}
		if ( sceneName=="skiing")
		{
			SendMessage("banBottom");
		}
		if ( sceneName=="shootingball")
		{
			SendMessage("banBottom");
		}
		if ( sceneName=="freerun")
		{
			SendMessage("banTop");
		}
		if ( sceneName=="tankvelrodex")
		{
			SendMessage("banTop");
		}
		if ( sceneName=="letfishlive")
		{
			SendMessage("banBottom");
		}
		if ( sceneName=="roadster")
		{
			SendMessage("banTop");
		}
			
		
	
		yield return new WaitForEndOfFrame();
		gameObject.SendMessage("requestBanner");
		gameObject.SendMessage("requestIntersti");
		
		yield return new WaitForSeconds (3);
		gameObject.SendMessage("showBan");
	}
	/// <summary>
	/// When run as a coroutine, requests a fresh interstitial nine seconds after starting.
	/// </summary>
	public IEnumerator cacheInter()
	{
		yield return new WaitForSeconds(9);
		gameObject.SendMessage("requestIntersti");// cache a new intersti
	}
}
