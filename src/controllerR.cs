/*
 * Runs a race scene's menu and end-of-race flow. Start looks up shared objects by name, reads the
 * current scene index from interScene, hides the menu buttons, and then either shows the title
 * background or starts play at once. playF, resumeF, retryF, nextF, winFF, sndF and nightF are
 * public entry points, while loseF and winF are coroutines that must be started with
 * StartCoroutine. Every exit path here reloads "roadster", and nextF first writes the points total
 * and the next scene index onto interScene so the reloaded scene can read them.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

using System.Collections.Generic;

public class controllerR : MonoBehaviour
{

	public bool titleBG;
	
	public GameObject interScene;
	public int scene;
	#pragma warning disable 0649
		public int timeSince;
	#pragma warning disable 0649
	
	public GameObject dayL;
	public GameObject[] spotL;
	public Material nightRaceMat;
	public GameObject nightL;

	public GameObject pointsNo;
	
	public GameObject button;
	private Transform myT;

	public GameObject playBtn;
	public GameObject resBtn;
	public GameObject retBtn;
	public GameObject nxtBtn;
	public GameObject btnBg;
	public GameObject bg;

	public GameObject admob;

	public GameObject hero;

	public GameObject startgameGUI;
	public GameObject ingameGUI;
	
	public GameObject lose;
	public GameObject camLose;
	public GameObject loseSnd;
	
	void  Start ()
	{
		admob = GameObject.Find("admob");
		myT = transform;
		hero = GameObject.Find ("hero");
		pointsNo = GameObject.Find("pointsNo");

		interScene = GameObject.Find("interScene");
		// scene is copied once here, so the index that nextF increments only takes effect when the
		// reloaded scene runs Start again.
		scene = interScene.GetComponent<interSceneR>().scene;
	
		playBtn.SetActive(false);
		nxtBtn.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		btnBg.SetActive(false);
		bg.SetActive(false);
		
		// When titleBG is false, playF runs immediately and the title background and start GUI are
		// skipped.
		if ( titleBG )
		{
			bg.SetActive(true );
		}
		else
		{
			playF();
		}
	}
	
	void  Update ()
	{
		if ( Input.GetKey(KeyCode.Escape  ) )
		{
			// Escape reloads only during play and is ignored on the title screen.
			if ( !titleBG)
			{
				GetComponent<AudioSource>().volume = 0.1F;
				Application.LoadLevel ("roadster");
			}
		}
		
	}
	
	public virtual	void  playF ()
	{
		bg.SetActive(false);

		startgameGUI.SetActive(false);
		ingameGUI.SetActive(true);
		titleBG = false;
		// A timeScale of 1 runs physics and WaitForSeconds timing at normal speed.
		Time.timeScale = 1;
		GetComponent<AudioSource>().volume = 0.2F;
	}
	
	public virtual 	void  resumeF ()
	{
		bg.SetActive(false);
		btnBg.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		Time.timeScale = 1;
		
		GetComponent<AudioSource>().volume = 0.2F;
		// btn spawns the button prefab at this object and destroys it two seconds later.
		btn();
	}
	
	public virtual 	void  retryF ()
	{
		Application.LoadLevel ("roadster");
		btn();
	}
	
	public virtual 	void  nextF ()
	{
		// For example, if mq is 3500 and scene is 2, interScene ends up with points 3500 and scene
		// 3 before the reload.
		int n = pointsNo.GetComponent<points>().mq;
		interScene.GetComponent<interSceneR>().points = n;
		interScene.GetComponent<interSceneR>().scene = interScene.GetComponent<interSceneR>().scene+1;
		
		Application.LoadLevel ("roadster");
		btn();
	}
	
	public virtual 	IEnumerator  loseF ()
	{
		Instantiate(loseSnd, transform.position, transform.rotation);
		camLose.SetActive(true);
		// Sequence: the lose sound and lose camera start at once, the lose panel appears after 3
		// s, and the interstitial and reload follow 2 s later, 5 s in total.
		yield return new WaitForSeconds(3);
		lose.SetActive(true);
		yield return new WaitForSeconds(2);	
		admob.SendMessage("showInter");
		Application.LoadLevel ("roadster");
	}
	
	public virtual 	IEnumerator  winF ()
	{
		camLose.SetActive(true);
	
		yield return new WaitForSeconds(3);	
		// winF never reloads, so winFF is the separate call that shows the interstitial and leaves
		// the scene.
		pointsNo.SendMessage("plus1000");
		
		GameObject win100_ = GameObject.Find("win100");
        ((win100)win100_.GetComponent(typeof(win100))).enabled = true;
		
		GetComponent<AudioSource>().volume = 0.1F;
	}
	
	public virtual 	void  winFF ()
	{
		admob.SendMessage("showInter");
		
		Application.LoadLevel ("roadster");
	}

	
	public virtual 	void  sndF ()
	{
		// Toggles the global listener volume, and any value other than 1, such as 0.5, becomes 1.
		if (AudioListener.volume == 1)
		{
		 AudioListener.volume = 0;
		}
		
		else
		{
		 AudioListener.volume = 1;
		}
	}
	
	public virtual 	void  btn ()
	{
		var btnPre = ((GameObject)(Instantiate(button, myT.position, myT.rotation)));
		Destroy(btnPre, 2);
	}
	
	public virtual 	void  nightF ()
	{
		// Indexes 0 to 7 are switched on, so spotL needs at least eight entries or an
		// IndexOutOfRangeException is thrown.
		spotL[1].gameObject.SetActive(true);
		spotL[2].gameObject.SetActive(true);
		spotL[3].gameObject.SetActive(true);
		spotL[4].gameObject.SetActive(true);
		spotL[5].gameObject.SetActive(true);
		spotL[6].gameObject.SetActive(true);
		spotL[7].gameObject.SetActive(true);
		spotL[0].gameObject.SetActive(true);
		dayL.gameObject.SetActive(false);
		nightL.gameObject.SetActive(true);
		RenderSettings.skybox = nightRaceMat;
	}
}
