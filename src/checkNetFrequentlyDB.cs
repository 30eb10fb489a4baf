/*
 * Polls a server page to decide whether the game is online. aa runs at start and after each scene
 * load, records whether the dashboard is loaded and finds its UI, then starts almost. almost reads
 * the reply after five seconds and splits it on semicolons. A reply with fewer than five fields
 * counts as offline: the dashboard shows its no-connection panel and clears the net flags, while
 * other scenes pause time and show a tap-to-dismiss image until nonetF. Update restarts the poll
 * after each reply.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class checkNetFrequentlyDB : MonoBehaviour
{
public string[] items;
public GameObject gui;
public float inc;
public bool reCheck;
public GameObject nonetconnec;
public GameObject nonetimage;
public string sceneName;
public bool dbS;
public bool gmsS;
public bool intimated;
public GameObject freeStf;

public void Start()
{
	aa();
}
public void OnLevelWasLoaded()
{
	aa();
}
public void aa()
{
	sceneName = Application.loadedLevelName;
	nonetimage = GameObject.Find("nonetimageBtnTch");
	if ( sceneName == "dashboard")
	{
		dbS = true;
		gmsS = false;
		gui = GameObject.Find("gui");
		
		nonetconnec = GameObject.Find("nonetconnec");
		if ( nonetconnec != null)
		{
			nonetconnec.SetActive(false);
		}
	}else
	{
		dbS = false;
		gmsS = true;
		// Range(0,9) returns 0 to 8, so there is a 2-in-9 chance to clear intimated and let the
		// offline image show again after it was dismissed.
		if ( Random.Range(0,9) < 2)
		{
			intimated = false;
		}
	}
	StartCoroutine(almost());
}
public IEnumerator almost () 
{
 WWW itemsData = new WWW("http://www.gameserver.example/unitychecknetfreq.php");
 // The reply is read after a fixed five-second wait, not when the request finishes.
 yield return new WaitForSeconds(5);
 reCheck = true;
 string itemsDataString = itemsData.text;
 itemsData.Dispose();
 items = itemsDataString.Split(";"[0]);
 if ( items.Length < 5)
 {
	 if ( dbS)
	 {
		 nonetconnec.SetActive(true);
		 gui.GetComponent<guiMain>().isNet = false;
		 freeStf = GameObject.Find("freeStuff");
		 if ( freeStf != null)
		 {
		 freeStf.GetComponent<freeStuff>().net = false;
		 }
	 }
	 if ( gmsS && intimated == false )
	 {
		nonetimage.GetComponent<Image>().enabled = true;
		nonetimage.GetComponent<Button>().enabled = true;
		// With timeScale at 0, Time.deltaTime is 0, so Update's counter stops and no new poll
		// starts until nonetF restores time.
		Time.timeScale = 0;
	 }
 }else
 {
		// An online reply counts only on the dashboard and only if the second field equals
		// "netchecker"; other scenes do nothing with it.
		if ( items [1] =="netchecker" && dbS )
		{
			if ( nonetconnec != null)
			{
				nonetconnec.SetActive(false);
			}
			gui.GetComponent<guiMain>().isNet = true;
			freeStf = GameObject.Find("freeStuff");
			 if ( freeStf != null)
			 {
			 freeStf.GetComponent<freeStuff>().net = true;
			 }
		}
	
	}
}
public void Update()
{
	if ( reCheck )
	{
		inc+= 5*Time.deltaTime;
		// At 5 per second, inc passes 30 after about 6 seconds, so with the five-second wait a
		// poll runs roughly every 11 seconds.
		if ( inc > 30)
		{
			StartCoroutine(almost());
			reCheck = false;
			inc = 0 ;
		}
	}
}
public void nonetF()
{
	Time.timeScale = 1;
	intimated = true;
	nonetimage.GetComponent<Image>().enabled = false;
	nonetimage.GetComponent<Button>().enabled = false;
}
}
