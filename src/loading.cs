/*
 * Animates a loading bar whose width grows by spd pixels per second and wraps to zero at half the
 * screen width; the object hides itself at once when a user is carried over.
 */
using System;
using UnityEngine;

[Serializable]
public class loading : MonoBehaviour
{
    public UnityEngine.GUITexture loadingF;
    public float w;
    public int spd;
    public float wid;
    public UnityEngine.GUIText of;
    public bool user4mGames;
    public GameObject currentUser;

    public loading() { }

    public virtual void Start()
    {
        this.w = 0;
        this.wid = Screen.width / 2;
        this.currentUser = GameObject.Find("currentUser");
        this.user4mGames = this.currentUser.GetComponent<carryUser>().user4mGames;
        if(this.user4mGames)
            this.gameObject.SetActive(false);
    }

    public virtual void Update()
    {
        // Integer division: a 1080-pixel-wide screen gives a font size of 67.
        this.of.GetComponent<UnityEngine.GUIText>().fontSize = Screen.width / 16;
        this.w = this.w + (this.spd * Time.deltaTime);
        if(!(this.w < this.wid))
            this.w = 0;
        var inset = this.loadingF.pixelInset;
        inset.width = this.w;
        this.loadingF.pixelInset = inset;
    }

    public virtual void Main()
    {
    }
}
