/*
 * Runs the pause, win and lose menus of the "freerun" run. Start finds admob, pointsNo and
 * interScene by name and hides every menu object. Escape, winFF and loseF then freeze time and
 * show a menu, and the button handlers resume play or reload the level. Escape and a loss show the
 * retry button and a win shows the next button, while resume appears only on pause. bg, btnBg and
 * the buttons must be assigned before Start runs, because it calls SetActive on them.
 */
using System;
using UnityEngine;

[Serializable]
public class controllerE : MonoBehaviour
{
	public GameObject bg;

	public GameObject btnBg;

	public GameObject resBtn;

	public GameObject retBtn;

	public GameObject nxtBtn;

	public GameObject pointsNo;

	public GameObject interScene;

	public GameObject admob;

	public virtual void Start()
	{
		admob = GameObject.Find("admob");
		pointsNo = GameObject.Find("pointsNo");
		interScene = GameObject.Find("interScene");
		// The win and lose menus reload the run with the time scale still at 0.
		Time.timeScale = 1f;
		nxtBtn.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		btnBg.SetActive(false);
		bg.SetActive(false);
	}

	public virtual void Update()
	{
		// GetKey is true on every frame the key is held, so these pause steps repeat until the key
		// is released, which does no harm.
		if (Input.GetKey(KeyCode.Escape))
		{
			Time.timeScale = 0f;
			bg.SetActive(true);
			btnBg.SetActive(true);
			retBtn.SetActive(true);
			resBtn.SetActive(true);
		}
	}

	public virtual void resumeF()
	{
		bg.SetActive(false);
		btnBg.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Both buttons carry the current points (mq) into interScene before reloading the run; next also
	/// counts up the level, which sets lightE's strike chance.
	/// </summary>
	public virtual void retryF()
	{
		((interSceneE)interScene.GetComponent(typeof(interSceneE))).points = ((points)pointsNo.GetComponent(typeof(points))).mq;
		Application.LoadLevel("freerun");
	}

	public virtual void nextF()
	{
		((interSceneE)interScene.GetComponent(typeof(interSceneE))).scene = ((interSceneE)interScene.GetComponent(typeof(interSceneE))).scene + 1;
		((interSceneE)interScene.GetComponent(typeof(interSceneE))).points = ((points)pointsNo.GetComponent(typeof(points))).mq;
		Application.LoadLevel("freerun");
	}

	public virtual void winFF()
	{
		// Win and loss both send showInter to the admob object before pausing.
		admob.SendMessage("showInter");
		Time.timeScale = 0f;
		bg.SetActive(true);
		btnBg.SetActive(true);
		nxtBtn.SetActive(true);
	}

	public virtual void loseF()
	{
		admob.SendMessage("showInter");
		Time.timeScale = 0f;
		bg.SetActive(true);
		btnBg.SetActive(true);
		retBtn.SetActive(true);
	}

	public virtual void sndF()
	{
		// Any volume other than exactly 1 switches to 1, so the toggle also recovers from a value
		// set elsewhere.
		if (AudioListener.volume == 1f)
		{
			AudioListener.volume = 0f;
		}
		else
		{
			AudioListener.volume = 1f;
		}
	}
}
