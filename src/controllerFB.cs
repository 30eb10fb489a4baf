/*
 * Runs the match's pause, win and lose screens, the sound volume and the reset of the enemy rods.
 * Other objects reach it through SendMessage by method name: the score scripts call winF and
 * loseF. reArrange moves all six rods in allRods to y = 0 and marks the first three as goaled so
 * their shake is held back; enemyArrange then clears that flag two seconds later. Pausing sets
 * Time.timeScale to 0 and shows the overlay objects, while playF hides them, re-serves the ball
 * and sets the scale back to 1. shakeTrigObjFun copies hardness to each shakeFB.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class controllerFB : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// WaitForSeconds counts scaled time, so while timeScale is 0 the two-second wait does not
    /// finish until play resumes.
    /// </summary>
    public virtual System.Collections.IEnumerator enemyArrange()
    {
        yield return new WaitForSeconds(2);

        // Only the first three entries are treated as rodsEnemyFB rods, so allRods needs at least
        // three entries that carry that component.
        for (int i = 0; i < 3; i++)
        {
            ((rodsEnemyFB)allRods[i].gameObject.GetComponent(typeof(rodsEnemyFB))).goaled = false;
        }
    }

    private Transform myT;

    public int hardness;

    public GameObject[] allRods;

    public GameObject[] shakeTrigObj;

    public virtual void Start()
    {
        // Gravity points along negative z, so motion in the x–y play plane is not pulled by it.
        Physics.gravity = new Vector3(0, 0, -9.81f);
        admob = GameObject.Find("admob");
        myT = transform;
        GetComponent<AudioSource>().volume = 0.3f;
        ball = GameObject.Find("ball");
        // Time.timeScale keeps its value across scene loads, so a scale of 0 left by a pause or
        // lose screen is cleared here.
        Time.timeScale = 1;
        // hardness starts at 1 in every scene start, and shakeFB ignores the ball while its own
        // hardness is 1 or less.
        hardness = 1;
    }

    public virtual void reArrange()
    {
        ((rodsEnemyFB)allRods[0].gameObject.GetComponent(typeof(rodsEnemyFB))).goaled = true;
        // Transform.position returns a struct, so each rod's y is changed on a copy that is then
        // written back.
        var _d = allRods[0].gameObject.transform.position;
        _d.y = 0;
        allRods[0].gameObject.transform.position = _d;
        ((rodsEnemyFB)allRods[1].gameObject.GetComponent(typeof(rodsEnemyFB))).goaled = true;
        var _f = allRods[1].gameObject.transform.position;
        _f.y = 0;
        allRods[1].gameObject.transform.position = _f;
        ((rodsEnemyFB)allRods[2].gameObject.GetComponent(typeof(rodsEnemyFB))).goaled = true;
        var _i = allRods[2].gameObject.transform.position;
        _i.y = 0;
        allRods[2].gameObject.transform.position = _i;
        var _p = allRods[3].gameObject.transform.position;
        _p.y = 0;
        allRods[3].gameObject.transform.position = _p;
        var _t = allRods[4].gameObject.transform.position;
        _t.y = 0;
        allRods[4].gameObject.transform.position = _t;
        var _x = allRods[5].gameObject.transform.position;
        _x.y = 0;
        allRods[5].gameObject.transform.position = _x;
        // The flags are set before this starts, so the first three rods cannot shake during the
        // two-second delay.
        StartCoroutine(enemyArrange());
    }

    public virtual void shakeTrigObjFun()
    {
        // shakeFB keeps its own copy of hardness, so this must be called again after hardness
        // changes.
        for (var i = 0; i < shakeTrigObj.Length; i++)
        {
            ((shakeFB)shakeTrigObj[i].gameObject.GetComponent(typeof(shakeFB))).hardness = hardness;
        }
    }

    public GameObject ball;

    public GameObject pointsNo;

    public GameObject button;

    public GameObject loseSnd;

    public GameObject winSnd;

    public GameObject playBtn;

    public GameObject resBtn;

    public GameObject btnBg;

    public GameObject bgB;

    public GameObject admob;

    public virtual void Update()
    {
        // GetKey is true on every frame the key is held, and each repeat only writes the same
        // paused state again.
        if (Input.GetKey(KeyCode.Escape))
        {
            Time.timeScale = 0;
            GetComponent<AudioSource>().volume = 0.25f;
            bgB.SetActive(true);
            btnBg.SetActive(true);
            // Only the resume button is shown here, while the lose and win paths show playBtn
            // instead.
            resBtn.SetActive(true);
        }
    }

    public virtual void playF()
    {
        bgB.SetActive(false);
        btnBg.SetActive(false);
        playBtn.SetActive(false);
        resBtn.SetActive(false);
        // The ball is re-served before time is unfrozen, and full volume is restored last.
        ball.SendMessage("initBall");
        Time.timeScale = 1;
        GetComponent<AudioSource>().volume = 1;
    }

    public virtual void winF()
    {
        // The sound prefab is spawned at the controller's own position and rotation and is not
        // destroyed here.
        Instantiate(winSnd, myT.position, myT.rotation);
        pointsNo.SendMessage("plus1000");
        GetComponent<AudioSource>().volume = 0.3f;
        var win = GameObject.Find("win100");
        ((win100)win.GetComponent(typeof(win100))).enabled = true;
    }

    /// <summary>
    /// Ends the round: it asks the admob object for an interstitial, then freezes time behind the
    /// overlay with the play button showing.
    /// </summary>
    public virtual void winFF()
    {
        admob.SendMessage("showInter");
        Time.timeScale = 0;
        GetComponent<AudioSource>().volume = 0.3f;
        bgB.SetActive(true);
        btnBg.SetActive(true);
        playBtn.SetActive(true);
    }

    public virtual System.Collections.IEnumerator loseF()
    {
        Instantiate(loseSnd, myT.position, myT.rotation);
        // The one-second wait runs in scaled time, so the lose sound plays before the screen
        // freezes.
        yield return new WaitForSeconds(1);
        admob.SendMessage("showInter");
        Time.timeScale = 0;
        GetComponent<AudioSource>().volume = 0.3f;
        bgB.SetActive(true);
        btnBg.SetActive(true);
        playBtn.SetActive(true);
    }

    public virtual void sndF()
    {
        // This toggles global mute. Any volume other than exactly 1 counts as muted, so a value
        // such as 0.5 switches to 1.
        if (AudioListener.volume == 1)
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;
        }
    }

    public virtual void btn()
    {
        GameObject btnPre = (GameObject)Instantiate(button, myT.position, myT.rotation);
        // Each call spawns a fresh copy of the button prefab that removes itself after two
        // seconds.
        Destroy(btnPre, 2);
    }

    public virtual void Main()
    {
    }
}
