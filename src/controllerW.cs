/*
 * Runs the level's pause and menu flow by switching Time.timeScale and button visibility. Start
 * reads the scene number from the interScene object and freezes time; on scene 1 with titleBG set
 * it shows the title and play button, otherwise it starts play at once. Escape pauses with retry
 * and resume buttons, winFF and loseF send showInter to the admob object and freeze time behind
 * their menus, and retryF and nextF store the score and scene on interScene before reloading the
 * level. titleBG also serves as the flag that blocks the Escape menu.
 */
using System;
using UnityEngine;

[Serializable]
public class controllerW : MonoBehaviour
{	
	
	public bool titleBG ;
	public GameObject canvas ;
	
	public GameObject interScene ;
	public int scene ;
	
	
	
	public Texture bgTitle ;
	
	public int winOrlose ;
	
	
	public GUIStyle sndOn ;
	public GUIStyle sndOff ;
	
	
	public GameObject pointsNo ;
	
	public GameObject button ;
	
	private Transform myT ;
	
	public GameObject playBtn ;
	
	public GameObject resBtn ;
	public GameObject retBtn ;
	public GameObject nxtBtn ;
	
	public GameObject btnBg ;
	
	
	public GameObject bg ;
	
	
	public GameObject cb;
	public GameObject admob;
	
	
	public virtual void  Start()
	{
		cb = GameObject.Find("ChartboostExample");
		admob = GameObject.Find("admob");
		
		myT = transform;
		canvas = GameObject.Find("Canvas");
		pointsNo = GameObject.Find("pointsNo");
		interScene = GameObject.Find("interScene");
		scene = ((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene;
		
		// Time-scaled play stays frozen until playF or resumeF sets the scale back to 1.
		Time.timeScale = (float) 0;
		
		playBtn.SetActive(false);
		nxtBtn.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		btnBg.SetActive(false);
		bg.SetActive(false);
		if (titleBG && scene == 1)
		{
			bg.SetActive(true);
			btnBg.SetActive(true);
			playBtn.SetActive(true);
		}
		else
			playF();
	}
	
	public virtual void  Update()
	{
		// GetKey is true every frame while Escape is held. It is ignored while the title or the
		// lose menu is up.
		if (Input.GetKey(KeyCode.Escape) && !titleBG)
		{
			Time.timeScale = (float) 0;
			GetComponent<AudioSource>().volume = 0.25f;
			bg.SetActive(true);
			btnBg.SetActive(true);
			retBtn.SetActive(true);
			resBtn.SetActive(true);
		}
		// Pressing a runs winF, adding 100 points and enabling the win100 component.
		if (Input.GetKeyDown("a"))
			winF();
	}
	
	public virtual void  playF()
	{
		bg.SetActive(false);
		btnBg.SetActive(false);
		playBtn.SetActive(false);
		// Clearing titleBG lets Escape open the pause menu from now on.
		titleBG = false;
		Time.timeScale = (float) 1;
		GetComponent<AudioSource>().volume = (float) 1;
		((gotoBank)canvas.GetComponent(typeof(gotoBank))).titleBG = true;
		btn();
	}
	
	public virtual void  resumeF()
	{
		bg.SetActive(false);
		btnBg.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		Time.timeScale = (float) 1;
		GetComponent<AudioSource>().volume = (float) 1;
		btn();
	}
	
	public virtual void retryF()
	{
		// A retry from scene 1 moves to scene 2, which skips the title branch in Start after the
		// reload; any other scene retries with the same number.
		if (((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene == 1)
			((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene = ((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene + 1;
		
		
		// The score from the points component is copied to interScene so it is still there after
		// LoadLevel.
		int score = ((points)pointsNo.GetComponent(typeof(points))).mq;
		((interSceneW)interScene.GetComponent(typeof(interSceneW))).points = score;
		
		
		Application.LoadLevel("waratterror");
		btn();
	}
	
	public virtual void  nextF()
	{
		
		((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene = ((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene + 1;
		int score = ((points)pointsNo.GetComponent(typeof(points))).mq;
		((interSceneW)interScene.GetComponent(typeof(interSceneW))).points = score;
		Application.LoadLevel("waratterror");
		btn();
	}
	
	public virtual void  winF()
	{
		pointsNo.SendMessage("plus100");
		
		GameObject win100 = GameObject.Find("win100");
		((global::win100)win100.GetComponent(typeof(global::win100))).enabled = true;
	}
	
	public virtual void  winFF()
	{
		admob.SendMessage("showInter");
		Time.timeScale = (float) 0;
		bg.SetActive(true);
		btnBg.SetActive(true);
		nxtBtn.SetActive(true);
	}
	
	public virtual void  loseF()
	{
		admob.SendMessage("showInter");
		Time.timeScale = (float) 0;
		GetComponent<AudioSource>().volume = 0.3f;
		bg.SetActive(true);
		btnBg.SetActive(true);
		retBtn.SetActive(true);
		titleBG = true;
	}
	
	public virtual void  sndF()
	{
		// Toggles global volume: exactly 1 becomes 0, and any other value, including 0, becomes 1.
		if (AudioListener.volume == 1)
			AudioListener.volume = (float) 0;
		else
			AudioListener.volume = (float) 1;
	}
	
	public virtual void  btn()
	{
		GameObject btnPre = (GameObject) UnityEngine.Object.Instantiate(button, myT.position, myT.rotation);
		UnityEngine.Object.Destroy(btnPre, (float) 2);
	}
	
	public virtual void  Main()
	{
	}
}
