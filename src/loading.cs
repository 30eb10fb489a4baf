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
        var c0 = true;
        this.w = 0;
        this.wid = Screen.width / 2;
        this.currentUser = GameObject.Find("currentUser");
        this.user4mGames = this.currentUser.GetComponent<carryUser>().user4mGames;
        if(this.user4mGames == c0)
            this.gameObject.SetActive(false);
    }

    public virtual void Update()
    {
        var x0 = default(float);
        var x1 = default(Rect);
        var x2 = default(float);
        var x3 = default(Rect);
        (this.of.GetComponent<UnityEngine.GUIText>() as UnityEngine.GUIText).fontSize = (int)((Screen.width / 16));
        this.w = this.w + (this.spd * Time.deltaTime);
        if(!(this.w < this.wid))
            this.w = 0;
        x0 = this.w;
        x1 = this.loadingF.pixelInset;
        x2 = x0;
        x1.width = x2;
        x3 = this.loadingF.pixelInset = x1;
    }

    public virtual void Main()
    {
    }
}
