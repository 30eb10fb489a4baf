// The scene builders: each makes its scene's objects with the scripts and the inspector values they need.
using System;
using UnityEngine;

public static partial class Scenes
{
    public static void Register()
    {
        Host.Register("dashboard", Dashboard);
        Host.Register("shootingball", Shootingball);
        Host.Register("letfishlive", Letfishlive);
        Host.Register("skiing", Skiing);
        Host.Register("freerun", Freerun);
        Host.Register("roadster", Roadster);
        Host.Register("tankvelrodex", Tankvelrodex);
        Host.Register("waratterror", Waratterror);
    }

    /// <summary>
    /// The objects that come from the dashboard and stay across loads: the player ("currentUser", with the net
    /// watchdog and the orientation) and the ad plugins. Made here when a scene is started without the dashboard.
    /// </summary>
    public static void Shared()
    {
        if (GameObject.Find("currentUser") == null)
            Obj("currentUser", null, typeof(currentUserS), typeof(carryUser), typeof(updateTickets), typeof(checkNetFrequentlyDB), typeof(orinetation));
        if (GameObject.Find("admob") == null)
            Obj("admob", null, typeof(admobStandIn), typeof(add_admob), typeof(addmobAddsPriority));
        if (GameObject.Find("ChartboostExample") == null)
            Obj("ChartboostExample", null, typeof(chartboostStandIn));
    }

    /// <summary>The net watchdog's "no connection" notice that every scene has: its Image and Button show when offline.</summary>
    public static GameObject NoNetNotice(GameObject parent)
    {
        GameObject nonet = Obj("nonetimageBtnTch", parent, typeof(UnityEngine.UI.Image), typeof(UnityEngine.UI.Button));
        nonet.GetComponent<UnityEngine.UI.Image>().enabled = nonet.GetComponent<UnityEngine.UI.Button>().enabled = false;
        return nonet;
    }

    /// <summary>
    /// The bank panel's objects on a "Canvas" with gotoBank: the settings button opens it (g2b) with the game's points,
    /// gotoBankF takes them to the dashboard, exitgotoBankF closes it.
    /// </summary>
    public static gotoBank BankPanel(GameObject canvas)
    {
        Func<string, string, GameObject> ui = (n, label) =>
        {
            GameObject g = Obj(n, canvas, typeof(RectTransform), label == null ? typeof(UnityEngine.UI.Image) : typeof(UnityEngine.UI.Text));
            if (label != null) g.GetComponent<UnityEngine.UI.Text>().text = label;
            return g;
        };
        gotoBank bank = canvas.GetComponent<gotoBank>();
        bank.settings = ui("settings", "Bank");
        bank.dimmer = Hidden(ui("dimmer", null));
        bank.points2sendObj = Hidden(ui("points2sendObj", ""));
        bank.txt = Hidden(ui("txt", null));
        bank.mp = Hidden(ui("mp", "Send"));
        bank.exit = Hidden(ui("exit", "Close"));
        return bank;
    }

    /// <summary>
    /// A "Canvas" with the bank panel alone, for the games whose controllers never set its titleBG: that is the
    /// inspector's, true, so closing the panel lets the game go on.
    /// </summary>
    public static void BankPanel() { BankPanel(Obj("Canvas", null, typeof(RectTransform), typeof(gotoBank))).titleBG = true; }

    /// <summary>A scene object with these components, under parent when one is given.</summary>
    public static GameObject Obj(string name, GameObject parent, params Type[] components)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    /// <summary>A prefab: a template that Instantiate copies, not itself in the scene.</summary>
    public static GameObject Prefab(string name, params Type[] components)
    {
        GameObject go = Host.Prefab(name);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    /// <summary>A child of a prefab.</summary>
    public static GameObject PrefabPart(string name, GameObject parent, params Type[] components)
    {
        GameObject go = Prefab(name, components);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>An object inactive from the start, as one unticked in the editor.</summary>
    public static GameObject Hidden(GameObject go) { go.SetActive(false); return go; }
    // Scenes are built inside Host's loading, so Awake runs once the whole scene stands, as in Unity.
}
