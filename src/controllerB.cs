/*
 * Runs one level of the ball game. Start looks up shared scene objects by name, copies the level
 * number from the interSceneB component, hides every menu button, and then either shows the play
 * button (title background on scene 1) or starts play at once. Escape and loseF pause by setting
 * time scale to 0 and showing menu buttons. retryF and nextF store the level number and current
 * points in interSceneB before reloading "shootingball". winningF makes each ball tagged r, g, b
 * or y fall, increments the level number and then runs winF.
 */
using System.Collections;
using UnityEngine;

public class controllerB : MonoBehaviour
{
    void Main() {
	}
	public bool titleBG;
	public GameObject resBtn;
	public GameObject retBtn;
	public GameObject nxtBtn;
	public GameObject btnBg;
	public GameObject playBtn;
	public GameObject cb;
	public GameObject admob;
	public GameObject[] leafsFall;
	public void Start () {
	    cb = GameObject.Find("ChartboostExample");
	    admob = GameObject.Find("admob");
	    myT = transform;
	    Time.timeScale = 1;
	    canvas = GameObject.Find("Canvas");
	    pointsNo = GameObject.Find("pointsNo");
	    interScene = GameObject.Find("interScene");
	    // Start needs an object named interScene that carries interSceneB. The level number is
	    // cached here so that retryF can write the same value back.
	    scene = ((interSceneB)interScene.GetComponent(typeof(interSceneB))).scene;
	    playBtn.SetActive(false);
	    nxtBtn.SetActive(false);
	    retBtn.SetActive(false);
	    resBtn.SetActive(false);
	    btnBg.SetActive(false);
	    // Only scene 1 with titleBG set waits for the play button. Every other case calls playF
	    // and BeginGame immediately.
	    if (titleBG == true && scene == 1) {
	        playBtn.SetActive(true);
	    } else {
	    playF();
	    BeginGame();        }
	}
	public void Update () {
	    // GetKey is true on every frame the key is held, so this block repeats while Escape is
	    // down. It is skipped while the title is showing.
	    if (Input.GetKey(KeyCode.Escape) && titleBG == false) {
	        Time.timeScale = 0;
	        GetComponent<AudioSource>().volume = 0.25f;
	        btnBg.SetActive(true);
	        retBtn.SetActive(true);
	        resBtn.SetActive(true);
	        btnBg.SetActive(true);
	    }
	}
	public void playF () {
	    btnBg.SetActive(false);
	    playBtn.SetActive(false);
	    titleBG = false;
	    GetComponent<AudioSource>().volume = 1;
	    ((gotoBank)canvas.GetComponent(typeof(gotoBank))).titleBG = true;
	}
	public void resumeF () {
	    btnBg.SetActive(false);
	    retBtn.SetActive(false);
	    resBtn.SetActive(false);
	    btnBg.SetActive(false);
	    Time.timeScale = 1;
	    GetComponent<AudioSource>().volume = 1;
	    btn();
	}
	public void retryF () {
	    ((interSceneB)interScene.GetComponent(typeof(interSceneB))).scene = scene;
	    int score = ((points)pointsNo.GetComponent(typeof(points))).mq;
	    ((interSceneB)interScene.GetComponent(typeof(interSceneB))).points = score;
	    Application.LoadLevel("shootingball");
	    btn();
	}
	public void nextF () {
	    ((interSceneB)interScene.GetComponent(typeof(interSceneB))).scene = ((interSceneB)interScene.GetComponent(typeof(interSceneB))).scene + 1;
	    int score = ((points)pointsNo.GetComponent(typeof(points))).mq;
	    ((interSceneB)interScene.GetComponent(typeof(interSceneB))).points = score;
	    Application.LoadLevel("shootingball");
	    btn();
	}
	public IEnumerator winF () {
	    pointsNo.SendMessage("plus100");
	    GameObject win100_ = GameObject.Find("win100");
	    ((win100)win100_.GetComponent(typeof(win100))).enabled = true;
	    // WaitForSeconds runs on scaled time, so this wait only finishes while time scale is above
	    // 0.
	    yield return new WaitForSeconds(0.2f);
	    dimmer.SetActive(true);
	    int score = ((points)pointsNo.GetComponent(typeof(points))).mq;
	    ((interSceneB)interScene.GetComponent(typeof(interSceneB))).points = score;
	    GetComponent<AudioSource>().volume = 0.3f;
	}
	public void winFF () {
	    admob.SendMessage("showInter");
	    Application.LoadLevel("shootingball");
	}
	public void loseF () {
	    admob.SendMessage("showInter");
	    Time.timeScale = 0;
	    GetComponent<AudioSource>().volume = 0.3f;
	    btnBg.SetActive(true);
	    retBtn.SetActive(true);
	}
	public void sndF () {
	    // Any listener volume other than exactly 1, for example 0.5, is switched to 1.
	    if (AudioListener.volume == 1) {
	        AudioListener.volume = 0;
	    } else {
	        AudioListener.volume = 1;
	    }
	}
	public void BeginGameTrig () {
	    playBtn.SetActive(false);
	    // Each leaf object receives fallAnim. The leaf named fallingLfsL_Trig later sends
	    // BeginGame back from its endFall.
	    for (int i = 0; i < leafsFall.Length; i++) {
	        leafsFall[i].SendMessage("fallAnim");
	    }
	}
	public void BeginGame () {
	    ((heroB)hero.GetComponent(typeof(heroB))).canPress = true;
	    dimmer.SetActive(false);
	    clockBird.SetActive(false);
	    playHouse.SetActive(false);
	    playBtn.SetActive(false);
	}
	public IEnumerator winningF () {
	    // Tagged balls are collected before the 0.1 second wait, so balls tagged during the wait
	    // are not made to fall.
	    bagR = GameObject.FindGameObjectsWithTag("r");
	    bagG = GameObject.FindGameObjectsWithTag("g");
	    bagB = GameObject.FindGameObjectsWithTag("b");
	    bagY = GameObject.FindGameObjectsWithTag("y");
	    yield return new WaitForSeconds(0.1f);
	    for (int i = 0; i < bagR.Length; i++) {
	        bagR[i].gameObject.AddComponent(typeof(fallB));
	    }
	    for (int j = 0; j < bagG.Length; j++) {
	        bagG[j].gameObject.AddComponent(typeof(fallB));
	    }
	    for (int k = 0; k < bagB.Length; k++) {
	        bagB[k].gameObject.AddComponent(typeof(fallB));
	    }
	    for (int l = 0; l < bagY.Length; l++) {
	        bagY[l].gameObject.AddComponent(typeof(fallB));
	    }
	    yield return new WaitForSeconds(1.5f);
	    ((interSceneB)interScene.GetComponent(typeof(interSceneB))).scene = ((interSceneB)interScene.GetComponent(typeof(interSceneB))).scene + 1;
	    StartCoroutine(winF());
	}
	public void btn () {
	    // Spawns a copy of buttonSnd at this object and destroys it after 2 seconds.
	    GameObject snd = (GameObject)Instantiate(buttonSnd, myT.position, myT.rotation);
	    Destroy(snd, 2);
	}
	public GameObject hero;
	public GameObject scramble;
	public GameObject dimmer;
	public GameObject playHouse;
	public GameObject clockBird;
	private Transform myT;
	private GameObject[] bagR;
	private GameObject[] bagG;
	private GameObject[] bagB;
	private GameObject[] bagY;
	public GameObject canvas;
	private GameObject interScene;
	public int scene;
	public GUIStyle sndOn;
	public GUIStyle sndOff;
	public GameObject pointsNo;
	public GameObject buttonSnd;
}
