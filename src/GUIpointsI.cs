/*
 * Keeps a running float score and shows it on this object's GUIText, which turns red at start and
 * is rewritten from the score every frame. Each change coroutine adds or subtracts a fixed amount
 * and passes the same message name to the object found as "GUIpointsFlick". It then holds t at 1
 * for half a second, and the other change coroutines do nothing while t is 1.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class GUIpointsI : MonoBehaviour
{
    public float points;
    public string txt2no;
    public GUIText yourGUItext;
    public GameObject flicker;
    /// <summary>
    /// Lock flag: 1 while a change's half-second window is open, 0 otherwise. For example, two
    /// increase1 calls 0.2 s apart add 1 in total, not 2.
    /// </summary>
    public int t;

    public void Start()
    {
        this.flicker = GameObject.Find("GUIpointsFlick");
        this.points = 0;
        this.yourGUItext.material.color = Color.red;
    }

    /// <summary>
    /// Refreshing every frame means the shown score trails a change by at most one frame.
    /// </summary>
    public void Update()
    {
        this.txt2no = this.points.ToString();
        this.GetComponent<GUIText>().text = this.txt2no;
    }

    public IEnumerator increase1()
    {
        if (this.t == 0)
        {
            this.points += 1;
            this.flicker.SendMessage("increase1");
            this.t = 1;
            // The lock is set before this wait, so only the first call in the window gets through.
            yield return new WaitForSeconds(0.5f);
            this.t = 0;
        }
    }

    public IEnumerator increase10()
    {
        if (this.t == 0)
        {
            this.points += 10;
            this.flicker.SendMessage("increase10");
            this.t = 1;
            yield return new WaitForSeconds(0.5f);
            this.t = 0;
        }
    }

    /// <summary>
    /// There is no floor, so the score can go negative: from 1, decrease3 leaves -2.
    /// </summary>
    public IEnumerator decrease2()
    {
        if (this.t == 0)
        {
            this.points -= 2;
            this.flicker.SendMessage("decrease2");
            this.t = 1;
            yield return new WaitForSeconds(0.5f);
            this.t = 0;
        }
    }

    public IEnumerator decrease3()
    {
        if (this.t == 0)
        {
            this.points -= 3;
            this.flicker.SendMessage("decrease3");
            this.t = 1;
            yield return new WaitForSeconds(0.5f);
            this.t = 0;
        }
    }

    public IEnumerator decrease5()
    {
        if (this.t == 0)
        {
            this.points -= 5;
            this.flicker.SendMessage("decrease5");
            this.t = 1;
            yield return new WaitForSeconds(0.5f);
            this.t = 0;
        }
    }
}
