using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ctDownGoR : MonoBehaviour {
    public GUIText yourGUItext;
    public GameObject countDown;
    public int ctnDown;
    public int goTxtReset;

    public void Start () {
        GetComponent<GUIText>().material.color = Color.white;
        countDown = GameObject.Find ("countDown");
        goTxtReset = 0;
        // Polls the countdown every half second from the first frame instead of every frame.
        InvokeRepeating ("almost",0,0.5f);
    }

    public void almost () {
        ctnDown = countDown.GetComponent<countDownR>().timeRemain;
        // goTxtReset gates the shown text to a single pass: 0 before it appears, 1 while shown, 2
        // once teardown has run.
        if (ctnDown==0 && goTxtReset==0) {
            yourGUItext.enabled=true;
            goTxtReset=1;
            // The else hides the text on every later poll until this object is destroyed, roughly
            // one second after it first shows.
            StartCoroutine(offing());
        }
        else
            yourGUItext.enabled=false;
    }

    public IEnumerator offing () {
        // Silences the countdown audio at once, but keeps it, since the countdown's last tick ("Go")
        // still calls Play on it; the countdown object lives on for one more second, past that tick.
        countDown.GetComponent<AudioSource>().enabled = false;
        yield return new WaitForSeconds (1);
        goTxtReset=2;
        Destroy(gameObject);
        Destroy(countDown.gameObject);
    }

    public void Main () {}
}
