/*
 * Runs the game's title, pause, win and lose overlays by toggling the background and button
 * objects and setting Time.timeScale to 0 or 1. Start reads the scene index from the "interScene"
 * object. It shows the title overlay when titleBG is set and the scene is 1, and otherwise starts
 * play at once. retryF and nextF copy the current score into interScene and reload the
 * "tankvelrodex" level, and nextF also advances the scene. winF adds 100 points and enables
 * win100, while winFF and loseF pause behind an overlay after sending "showInter" to the "admob"
 * object.
 */
using System;

[Serializable]
public class controllerT : UnityEngine.MonoBehaviour
{
    public bool titleBG;

    public UnityEngine.GameObject canvas;

    public UnityEngine.GameObject interScene;

    public int scene;

    public UnityEngine.Texture bgTitle;

    private UnityEngine.GameObject hero;

    public int winOrlose;

    public UnityEngine.GUIStyle sndOn;

    public UnityEngine.GUIStyle sndOff;

    public UnityEngine.GameObject pointsNo;

    public UnityEngine.GameObject button;

    private UnityEngine.Transform myT;

    public UnityEngine.GameObject end;

    public UnityEngine.GameObject dieSnd;

    public UnityEngine.GameObject playBtn;

    public UnityEngine.GameObject resBtn;

    public UnityEngine.GameObject retBtn;

    public UnityEngine.GameObject nxtBtn;

    public UnityEngine.GameObject btnBg;

    public UnityEngine.GameObject bg;

    public UnityEngine.GameObject cb;

    public UnityEngine.GameObject admob;

    public virtual void Start()
    {
        this.admob = UnityEngine.GameObject.Find("admob");
        this.cb = UnityEngine.GameObject.Find("ChartboostExample");
        this.hero = UnityEngine.GameObject.Find("hero");
        this.myT = this.transform;
        this.canvas = UnityEngine.GameObject.Find("Canvas");
        this.pointsNo = UnityEngine.GameObject.Find("pointsNo");
        this.interScene = UnityEngine.GameObject.Find("interScene");
        this.scene = ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).scene;
        // Time stays frozen until playF sets timeScale back to 1, even when the title is skipped.
        UnityEngine.Time.timeScale = (float) 0;
        this.playBtn.SetActive(false);
        this.nxtBtn.SetActive(false);
        this.retBtn.SetActive(false);
        this.resBtn.SetActive(false);
        this.btnBg.SetActive(false);
        this.bg.SetActive(false);
        if (this.titleBG && this.scene == 1) {
            this.bg.SetActive(true);
            this.btnBg.SetActive(true);
            this.playBtn.SetActive(true);
        } else {
            this.playF();
        }
    }

    public virtual void Update()
    {
        // While titleBG is true, as on the title or lose screen, Escape cannot bring up the pause
        // overlay with its resume button.
        if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape)) {
            if (!this.titleBG) {
                UnityEngine.Time.timeScale = (float) 0;
                this.GetComponent<UnityEngine.AudioSource>().volume = 0.1f;
                this.bg.SetActive(true);
                this.btnBg.SetActive(true);
                this.retBtn.SetActive(true);
                this.resBtn.SetActive(true);
            }
        }
    }

    public virtual void playF()
    {
        this.bg.SetActive(false);
        this.btnBg.SetActive(false);
        this.playBtn.SetActive(false);
        this.titleBG = false;
        UnityEngine.Time.timeScale = (float) 1;
        // Music plays at 0.2 during play and drops to 0.1 on pause, win and lose.
        this.GetComponent<UnityEngine.AudioSource>().volume = 0.2f;
        ((gotoBank) this.canvas.GetComponent(typeof(gotoBank)))
		.titleBG = true;
        this.hero.SendMessage("canShootF");
    }

    public virtual void resumeF()
    {
        this.bg.SetActive(false);
        this.btnBg.SetActive(false);
        this.retBtn.SetActive(false);
        this.resBtn.SetActive(false);
        UnityEngine.Time.timeScale = (float) 1;
        this.GetComponent<UnityEngine.AudioSource>().volume = 0.2f;
        this.btn();
    }

    public virtual void retryF()
    {
        int currentScene = ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).scene;
        // A retry from scene 1 also advances the scene, so the reloaded level starts at scene 2
        // rather than 1, where Start would show the title again if titleBG is set.
        if (currentScene == 1) {
            ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).scene = ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).scene + 1;
        }

        int score = ((points) this.pointsNo.GetComponent(typeof(points))).mq;
        ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).points = score;
        UnityEngine.Application.LoadLevel("tankvelrodex");
        this.btn();
    }

    public virtual void nextF()
    {
        ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).scene = ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).scene + 1;
        int score = ((points) this.pointsNo.GetComponent(typeof(points))).mq;
        ((interSceneT) this.interScene.GetComponent(typeof(interSceneT))).points = score;
        UnityEngine.Application.LoadLevel("tankvelrodex");
        this.btn();
    }

    public virtual void winF()
    {
        this.pointsNo.SendMessage("plus100");
        UnityEngine.GameObject winObject = UnityEngine.GameObject.Find("win100");
        ((win100) winObject.GetComponent(typeof(win100))).enabled = true;
        this.GetComponent<UnityEngine.AudioSource>().volume = 0.1f;
    }

    public virtual void winFF()
    {
        this.admob.SendMessage("showInter");
        // Only the next button is shown, so after a win the player can only advance.
        UnityEngine.Time.timeScale = (float) 0;
        this.bg.SetActive(true);
        this.btnBg.SetActive(true);
        this.nxtBtn.SetActive(true);
    }

    public virtual void loseF()
    {

        // Asks for an interstitial, then pauses, lowers the music and offers a retry; titleBG keeps
        // Escape from offering a resume.
        this.admob.SendMessage("showInter");
        UnityEngine.Time.timeScale = (float) 0;
        this.GetComponent<UnityEngine.AudioSource>().volume = 0.1f;
        this.bg.SetActive(true);
        this.btnBg.SetActive(true);
        this.retBtn.SetActive(true);
        this.titleBG = true;
    }

    public virtual void sndF()
    {
        // Any volume other than exactly 1 counts as off, so the next press sets full volume.
        if (UnityEngine.AudioListener.volume == 1) {
            UnityEngine.AudioListener.volume = (float) 0;
        } else {
            UnityEngine.AudioListener.volume = (float) 1;
        }
    }

    public virtual void btn()
    {
        UnityEngine.GameObject clickEffect = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.button, this.myT.position, this.myT.rotation);
        // Spawns a copy of the button prefab at this object's position as click feedback and
        // destroys it after two seconds.
        UnityEngine.Object.Destroy(clickEffect, (float) 2);
    }

    public virtual void Main()
    {
    }

    public controllerT()
    {
    }
}
