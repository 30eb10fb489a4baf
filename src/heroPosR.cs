/*
 * Works out the hero's race place twice a second by comparing its waypoint index with those of the
 * six opponent cars found by name. The place is written to this object's UI Text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class heroPosR : MonoBehaviour {
    public int myPos ;
    public string txt2no;
    public GUIText yourGUItext;
    public int car1;
    public int car2;
    public int car3;
    public int car4;
    public int car5;
    public int car6;
    public int carme;
    public GameObject currentcar;
    public GameObject a;
    public GameObject b;
    public GameObject c;
    public GameObject d;
    public GameObject e;
    public GameObject f;
    public GameObject hero;

    public void Start () {
        a = GameObject.Find ("e1");
        b = GameObject.Find ("e2");
        c = GameObject.Find ("e3");
        d = GameObject.Find ("e4");
        e = GameObject.Find ("e5");
        f = GameObject.Find ("e6");
        hero = GameObject.Find ("hero");
        // The first check runs after one second and then every half second.
        InvokeRepeating("almost",1,0.5f);
    }

    public void almost () {
        // Once the race is finished heroR is gone, and the last position stays shown.
        if (hero.GetComponent<heroR>() == null)
        return;
        car1 = a.GetComponent<eBodyR>().currentWaypoint;
        car2 = b.GetComponent<eBodyR>().currentWaypoint;
        car3 = c.GetComponent<eBodyR>().currentWaypoint;
        car4 = d.GetComponent<eBodyR>().currentWaypoint;
        car5 = e.GetComponent<eBodyR>().currentWaypoint;
        car6 = f.GetComponent<eBodyR>().currentWaypoint;
        carme = hero.GetComponent<heroR>().currentWaypoint;
        // Each opponent whose index is equal to or higher than the hero's pushes the hero one
        // place back, so ties count against the hero.
        int fimpos;
        if (carme > car1)
        fimpos = 0;
        else
        fimpos = 1;
        int fimpos2;
        if (carme > car2)
        fimpos2 = 0;
        else
        fimpos2 = 1;
        int fimpos3;
        if (carme > car3)
        fimpos3 = 0;
        else
        fimpos3 = 1;
        int fimpos4;
        if (carme > car4)
        fimpos4 = 0;
        else
        fimpos4 = 1;
        int fimpos5;
        if (carme > car5)
        fimpos5 = 0;
        else
        fimpos5 = 1;
        int fimpos6;
        if (carme > car6)
        fimpos6 = 0;
        else
        fimpos6 = 1;
        // For a hero at 50 and opponents at 60, 40, 50, 30, 20 and 10, the flags are 1, 0, 1, 0,
        // 0, 0, giving place 3.
        myPos = fimpos+fimpos2+fimpos3+fimpos4+fimpos5+fimpos6+1;
        txt2no = myPos.ToString ();
        GetComponent<Text>().text = txt2no;
    }

    public void Main () {}
}
