/*
 * Briefly shows the size of the last score change. Each coroutine enables this object's GUIText
 * and either the plus or the minus GUIText, stores the change's magnitude in points, waits one
 * second and then hides both. The sign is shown only by which of plus or minus is enabled, because
 * points always holds a positive amount. The displayed number comes from almost, which runs on a
 * repeating timer, not from the coroutines.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class GUIpointsSFlickI : MonoBehaviour
{
    public float points;
    public string txt2no;
    public GUIText yourGUItext;
    public GameObject minus;
    public GameObject plus;

    public void Start()
    {
        // almost first runs 1 s after start and then every 0.5 s. A new amount can therefore show
        // up to half a second after the texts are enabled.
        this.InvokeRepeating("almost", 1f, 0.5f);
    }

    public void almost()
    {
        this.txt2no = this.points.ToString();
        this.GetComponent<GUIText>().text = this.txt2no;
    }

    public IEnumerator increase1()
    {
        this.gameObject.GetComponent<GUIText>().enabled = true;
        this.plus.gameObject.GetComponent<GUIText>().enabled = true;
        // Overwrites the amount rather than adding to it. If a second call comes within the
        // one-second window, its amount replaces this one, and this call's timer hides both texts
        // before the second call's second has passed.
        this.points = 1;
        yield return new WaitForSeconds(1);
        this.gameObject.GetComponent<GUIText>().enabled = false;
        this.plus.gameObject.GetComponent<GUIText>().enabled = false;
    }

    public IEnumerator increase10()
    {
        this.gameObject.GetComponent<GUIText>().enabled = true;
        this.plus.gameObject.GetComponent<GUIText>().enabled = true;
        this.points = 10;
        yield return new WaitForSeconds(1);
        this.gameObject.GetComponent<GUIText>().enabled = false;
        this.plus.gameObject.GetComponent<GUIText>().enabled = false;
    }

    /// <summary>
    /// Decreases use the minus text and store the amount unsigned, so decrease2 shows 2 next to
    /// minus.
    /// </summary>
    public IEnumerator decrease2()
    {
        this.gameObject.GetComponent<GUIText>().enabled = true;
        this.minus.gameObject.GetComponent<GUIText>().enabled = true;
        this.points = 2;
        yield return new WaitForSeconds(1);
        this.gameObject.GetComponent<GUIText>().enabled = false;
        this.minus.gameObject.GetComponent<GUIText>().enabled = false;
    }

    public IEnumerator decrease3()
    {
        this.gameObject.GetComponent<GUIText>().enabled = true;
        this.minus.gameObject.GetComponent<GUIText>().enabled = true;
        this.points = 3;
        yield return new WaitForSeconds(1);
        this.gameObject.GetComponent<GUIText>().enabled = false;
        this.minus.gameObject.GetComponent<GUIText>().enabled = false;
    }

    public IEnumerator decrease5()
    {
        this.gameObject.GetComponent<GUIText>().enabled = true;
        this.minus.gameObject.GetComponent<GUIText>().enabled = true;
        this.points = 5;
        yield return new WaitForSeconds(1);
        this.gameObject.GetComponent<GUIText>().enabled = false;
        this.minus.gameObject.GetComponent<GUIText>().enabled = false;
    }
}
