/*
 * Score counter loaded from the PlayerPrefs key "ppPoints" and shown on this object's GUIText. The
 * text size is set to a sixteenth of the screen width and refreshed every 0.5 s starting after 1
 * s. The plusN messages add to the score, and snd plays the win clip once.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pointsS : MonoBehaviour
{
    public int points;
    public int pointsLocal;
    public string txt2no;
    public GameObject controller;
    public GameObject interScene;
    public int scene;
    public AudioClip win;
    public bool sndTrig;
    public string sceneName;
    public float m;

    public IEnumerator Start()
    {
        this.sceneName = Application.loadedLevelName;
        // Setup runs after the first frame ends.
        yield return new WaitForEndOfFrame();
        this.controller = GameObject.Find("controller");
        // GetInt yields 0 when the key is absent. Nothing here writes the score back.
        this.points = PlayerPrefs.GetInt("ppPoints");
        // For example, an 800 px wide screen gives font size 50.
        this.GetComponent<GUIText>().fontSize = Screen.width/16;
        this.InvokeRepeating("almost", 1f, 0.5f);
    }


    public void almost()
    {
        txt2no = this.points.ToString();
        this.GetComponent<GUIText>().text = txt2no;
    }

    public void Update()
    {
    }

    public void pFly()
    {
    }

    public void plus1()
    {
        this.points += 1;
    }

    public void plus10()
    {
        this.points += 10;
    }

    public void plus20()
    {
        this.points += 20;
    }

    public void plus30()
    {
        this.points += 30;
    }

    public void snd()
    {
        // sndTrig is never reset, so the clip plays at most once per lifetime of this object.
        if (!this.sndTrig)
        {
            AudioSource.PlayClipAtPoint(this.win, this.transform.position);
            this.sndTrig = true;
        }
    }
}
