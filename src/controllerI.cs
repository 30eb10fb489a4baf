/*
 * Runs the menu, pause, win and lose screens by switching button and backdrop objects on and off,
 * setting Time.timeScale and changing this object's AudioSource volume. Start finds shared objects
 * by name and reads the level number from interSceneI. It then shows either the title screen or
 * goes straight into play through playF, depending on titleBG. resumeF, retryF and nextF also
 * spawn a click sound through btn. redF, greenF and blueF send the chosen colour to the hero,
 * retexture its renderers and enlarge the matching helmet icon; Start calls redF, so red is the
 * default.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class controllerI : MonoBehaviour
{
	/// <summary>
	/// Cached in Start so btn can place the click sound at this object.
	/// </summary>
	[NonSerialized]
	private Transform myT;

	public GUIStyle SkinPlay;

	public bool playing;

	public GUIStyle SkinRetry;

	public GUIStyle SkinResume;

	public GameObject bg;

	/// <summary>
	/// Decides in Start whether the title screen is shown; playF clears it, which lets Escape pause
	/// the game.
	/// </summary>
	public bool titleBG;

	public bool pause;

	public int winOrlose;

	public GameObject canvas;

	public GameObject pointsNo;

	/// <summary>
	/// Copied from interSceneI in Start.
	/// </summary>
	public int scene;

	public GameObject btnBg;

	public GameObject hero;

	/// <summary>
	/// Each renderer gets the accessory texture of the chosen colour.
	/// </summary>
	public Renderer[] heroAcce;

	public Texture acceR;

	public Texture acceG;

	public Texture acceB;

	public Renderer heroColor;

	public Texture hR;

	public Texture hG;

	public Texture hB;

	/// <summary>
	/// The selected colour's helmet is sized 180 by 180 and the other two 150 by 150.
	/// </summary>
	public RectTransform helmetR;

	public RectTransform helmetG;

	public RectTransform helmetB;

	public GameObject helmetRR;

	public GameObject helmetGG;

	public GameObject helmetBB;

	public GameObject playBtn;

	public GameObject resBtn;

	public GameObject retBtn;

	public GameObject nxtBtn;

	public GameObject interScene;

	public GameObject admob;

	public GameObject clickSnd;

	public GameObject bgTitleSnd;

	public controllerI()
	{
		// Unless this is set to false, the scene opens on the title screen.
		titleBG = true;
	}

	public virtual void Start()
	{
		admob = GameObject.Find("admob");
		myT = transform;
		GetComponent<AudioSource>().volume = 0.25f;
		hero = GameObject.Find("hero");
		redF();
		canvas = GameObject.Find("Canvas");
		pointsNo = GameObject.Find("pointsNo");
		interScene = GameObject.Find("interScene");
		scene = ((interSceneI)interScene.GetComponent(typeof(interSceneI))).scene;
		// Hide every overlay first, so only the set chosen below is visible.
		playBtn.SetActive(false);
		nxtBtn.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		btnBg.SetActive(false);
		bg.SetActive(false);
		helmetRR.SetActive(false);
		helmetGG.SetActive(false);
		helmetBB.SetActive(false);
		if (titleBG)
		{
			bg.SetActive(true);
			btnBg.SetActive(true);
			playBtn.SetActive(true);
		}
		else
		{
			playF();
		}
	}

	/// <summary>
	/// Plays this object's sound at full volume and destroys the object named bgTitleSnd.
	/// </summary>
	public virtual void snd()
	{
		GetComponent<AudioSource>().Play();
		GetComponent<AudioSource>().volume = 1f;
		UnityEngine.Object.Destroy(GameObject.Find("bgTitleSnd"));
	}

	public virtual void beginG()
	{
		btn();
		helmetRR.SetActive(false);
		helmetGG.SetActive(false);
		helmetBB.SetActive(false);
	}

	public virtual void playF()
	{
		bg.SetActive(false);
		btnBg.SetActive(false);
		playBtn.SetActive(false);
		titleBG = false;
		// Restores normal time in case the game was frozen.
		Time.timeScale = 1f;
		GetComponent<AudioSource>().volume = 0.2f;
		((gotoBank)canvas.GetComponent(typeof(gotoBank))).titleBG = true;
		helmetRR.SetActive(true);
		helmetGG.SetActive(true);
		helmetBB.SetActive(true);
	}

	public virtual void resumeF()
	{
		bg.SetActive(false);
		retBtn.SetActive(false);
		resBtn.SetActive(false);
		Time.timeScale = 1f;
		GetComponent<AudioSource>().volume = 0.5f;
		btn();
	}

	public virtual void retryF()
	{
		Application.LoadLevel("skiing");
		btn();
	}

	/// <summary>
	/// Raises the level counter and stores the points on interSceneI, then reloads the same skiing
	/// scene; Start reads the counter back from there.
	/// </summary>
	public virtual void nextF()
	{
		((interSceneI)interScene.GetComponent(typeof(interSceneI))).scene = ((interSceneI)interScene.GetComponent(typeof(interSceneI))).scene + 1;
		int mq = ((points)pointsNo.GetComponent(typeof(points))).mq;
		((interSceneI)interScene.GetComponent(typeof(interSceneI))).points = mq;
		Application.LoadLevel("skiing");
		btn();
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("w"))
		{
			StartCoroutine(winF());
		}
		if (Input.GetKeyDown("l"))
		{
			loseF();
		}
		// GetKey is true on every frame the key is held, so the pause repeats while Escape is
		// down; it is ignored on the title screen.
		if (Input.GetKey(KeyCode.Escape) && !titleBG)
		{
			Time.timeScale = 0f;
			GetComponent<AudioSource>().volume = 0.25f;
			bg.SetActive(true);
			retBtn.SetActive(true);
			resBtn.SetActive(true);
		}
	}

	public virtual System.Collections.IEnumerator winF()
	{
		// WaitForSeconds runs on scaled time, so the delay stalls while timeScale is 0.
		yield return new WaitForSeconds(2f);
		GetComponent<AudioSource>().Play();
		// Adds 1000 points through the plus1000 message and enables the win100 component.
		pointsNo.SendMessage("plus1000");
		GameObject winObject = GameObject.Find("win100");
		((win100)winObject.GetComponent(typeof(win100))).enabled = true;
		GetComponent<AudioSource>().volume = 0.5f;
	}

	public virtual void winFF()
	{
		// Asks the admob object to show an interstitial, then freezes time and offers the
		// next-level button.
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
		GetComponent<AudioSource>().volume = 0.1f;
		bg.SetActive(true);
		btnBg.SetActive(true);
		retBtn.SetActive(true);
	}

	public virtual void sndF()
	{
		// Any volume other than exactly 1 is turned up to 1; only 1 mutes.
		if (AudioListener.volume == 1f)
		{
			AudioListener.volume = 0f;
		}
		else
		{
			AudioListener.volume = 1f;
		}
	}

	public virtual void btn()
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(clickSnd, myT.position, myT.rotation);
		// The spawned click-sound object removes itself after 2 seconds.
		UnityEngine.Object.Destroy(obj, 2f);
	}

	public virtual void redF()
	{
		hero.SendMessage("redF");
		for (int i = 0; i < heroAcce.Length; i++)
		{
			heroAcce[i].GetComponent<Renderer>().material.mainTexture = acceR;
		}
		heroColor.GetComponent<Renderer>().material.mainTexture = hR;
		helmetR.sizeDelta = new Vector2(180f, 180f);
		helmetG.sizeDelta = new Vector2(150f, 150f);
		helmetB.sizeDelta = new Vector2(150f, 150f);
	}

	public virtual void greenF()
	{
		hero.SendMessage("greenF");
		for (int i = 0; i < heroAcce.Length; i++)
		{
			heroAcce[i].GetComponent<Renderer>().material.mainTexture = acceG;
		}
		heroColor.GetComponent<Renderer>().material.mainTexture = hG;
		helmetR.sizeDelta = new Vector2(150f, 150f);
		helmetG.sizeDelta = new Vector2(180f, 180f);
		helmetB.sizeDelta = new Vector2(150f, 150f);
	}

	public virtual void blueF()
	{
		hero.SendMessage("blueF");
		for (int i = 0; i < heroAcce.Length; i++)
		{
			heroAcce[i].GetComponent<Renderer>().material.mainTexture = acceB;
		}
		heroColor.GetComponent<Renderer>().material.mainTexture = hB;
		helmetR.sizeDelta = new Vector2(150f, 150f);
		helmetG.sizeDelta = new Vector2(150f, 150f);
		helmetB.sizeDelta = new Vector2(180f, 180f);
	}

	public virtual void Main()
	{
	}
}
