// The "roadster" scene: a ring-shaped track, the hero's car and six rivals (e1-e6), two laps. The title waits for Play
// (the button sends controllerR.playF and camScreenplyR.playF); the UI buttons send to "controller" and "hero".
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // The ring: radius 240 round the origin, driven anticlockwise seen from above; the start line is at x = 240, z = 0,
    // where the race heads along +z. 75 waypoints a lap, about 20 apart.
    const float RoadsterRadius = 240;
    const int RoadsterWaypoints = 75;

    static Vector3 OnRoadsterRing(float laps, float offset, float y)
    {
        float a = laps * 2 * Mathf.PI;
        return new Vector3((RoadsterRadius + offset) * Mathf.Cos(a), y, (RoadsterRadius + offset) * Mathf.Sin(a));
    }
    static Quaternion AlongRoadsterRing(float laps)
    {
        float a = laps * 2 * Mathf.PI;
        return Quaternion.LookRotation(new Vector3(-Mathf.Sin(a), 0, Mathf.Cos(a)));
    }
    static GameObject RoadsterBox(string name, float laps, Vector3 position, Vector3 size, bool trigger)
    {
        GameObject go = Obj(name, null, typeof(BoxCollider));
        go.transform.position = position;
        go.transform.rotation = AlongRoadsterRing(laps);
        go.GetComponent<BoxCollider>().size = size;
        go.GetComponent<BoxCollider>().isTrigger = trigger;
        return go;
    }
    /// <summary>A car on the start grid, facing +z: body, box, and the wheels FL, FR, BL, BR (children 0-3) resting on the ground.</summary>
    static GameObject RoadsterCar(string name, float x, float z, params Type[] scripts)
    {
        GameObject car = Obj(name, null, typeof(Rigidbody), typeof(BoxCollider));
        foreach (Type t in scripts) car.AddComponent(t);
        car.transform.position = new Vector3(x, 0.7f, z);
        car.GetComponent<Rigidbody>().mass = 1000;
        car.GetComponent<BoxCollider>().center = new Vector3(0, 0.3f, 0);
        car.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 4);
        string[] wheels = { "wheelFL", "wheelFR", "wheelBL", "wheelBR" };
        for (int i = 0; i < 4; i++)
        {
            GameObject w = Obj(wheels[i], car, typeof(WheelCollider));
            w.transform.localPosition = new Vector3(i % 2 == 0 ? -0.8f : 0.8f, -0.3f, i < 2 ? 1.3f : -1.3f);
            w.GetComponent<WheelCollider>().radius = 0.4f;
        }
        return car;
    }
    static WheelCollider RoadsterWheel(GameObject car, int i) { return car.transform.GetChild(i).GetComponent<WheelCollider>(); }

    public static void Roadster()
    {
        Shared();
        NoNetNotice(null);
        Obj("interScene", null, typeof(interSceneR)).GetComponent<interSceneR>().scene = 1;

        // The ground: 24 straight pieces of track over the grass ("outOfTrack"), whose top lies a little lower.
        RoadsterBox("outOfTrack", 0, new Vector3(0, -0.55f, 0), new Vector3(800, 1, 800), false);
        for (int i = 0; i < 24; i++) RoadsterBox("Track", i / 24f, OnRoadsterRing(i / 24f, 0, -0.5f), new Vector3(24, 1, 66), false);
        RoadsterBox("LapTrigger", 0, OnRoadsterRing(0, 0, 2), new Vector3(24, 4, 1), true);
        for (int i = 0; i < 8; i++) RoadsterBox("wrongTrigger", i / 8f, OnRoadsterRing(i / 8f, 0, 2), new Vector3(24, 4, 1), true);
        RoadsterBox("slow1", 0.1f, OnRoadsterRing(0.1f, 0, 2), new Vector3(24, 4, 1), true);
        RoadsterBox("slow2", 0.35f, OnRoadsterRing(0.35f, 0, 2), new Vector3(24, 4, 1), true);
        // Waypoints for the two laps and a little more: the cars count them across the whole race.
        GameObject ways = Obj("ways", null);
        for (int i = 0; i < 2 * RoadsterWaypoints + 20; i++) Obj("waypoint", ways).transform.position = OnRoadsterRing((i + 1f) / RoadsterWaypoints, 0, 0);

        // The HUD.
        GameObject countDown = Obj("countDown", null, typeof(Text), typeof(AudioSource), typeof(countDownR));
        countDown.GetComponent<countDownR>().timeRemain = 3;
        countDown.GetComponent<countDownR>().ignition = Prefab("ignition", typeof(AudioSource));
        GameObject ctDownGo = Obj("ctDownGo", null, typeof(GUIText), typeof(ctDownGoR));   // shown as the count reaches 0
        ctDownGo.GetComponent<GUIText>().text = "Go";
        ctDownGo.GetComponent<ctDownGoR>().yourGUItext = ctDownGo.GetComponent<GUIText>();
        Obj("pointsNo", null, typeof(Text), typeof(points));
        BankPanel();
        Obj("lapNo", null, typeof(Text), typeof(lapNoR));
        Obj("position", null, typeof(Text), typeof(heroPosR));
        Obj("needle", null, typeof(speedometerNdlR)).GetComponent<speedometerNdlR>().kmphRatio = -30;
        GameObject wrongWay = Obj("wrongWay", null, typeof(Text));
        wrongWay.GetComponent<Text>().text = "WRONG WAY";
        wrongWay.GetComponent<Text>().enabled = false;

        // The hero: three bodies (one shown), tail lights, the wheel meshes and the point the camera flies to.
        GameObject hero = RoadsterCar("hero", RoadsterRadius + 4, -5, typeof(AudioSource), typeof(heroR));
        foreach (string b in new[] { "bodyY", "bodyR", "bodyB" }) Obj(b, hero, typeof(MeshRenderer)).GetComponent<MeshRenderer>().enabled = b == "bodyY";
        foreach (string t in new[] { "taillightL", "taillightR" }) Obj(t, hero, typeof(Light)).GetComponent<Light>().enabled = false;
        for (int i = 0; i < 4; i++)
        {
            GameObject w = hero.transform.GetChild(i).gameObject;
            wheelR wr = w.AddComponent<wheelR>();
            wr.wheelTransform = Obj(w.name + "Mesh", hero).transform;
            wr.wheelTransform.localPosition = w.transform.localPosition;
            wr.steerObj = i < 2;
        }
        GameObject camPoint = Obj("camPoint", hero);
        camPoint.transform.localPosition = new Vector3(0, 2.5f, -6);
        heroR h = hero.GetComponent<heroR>();
        h.FrontLeftWheel = RoadsterWheel(hero, 0); h.FrontRightWheel = RoadsterWheel(hero, 1);
        h.BackLeftWheel = RoadsterWheel(hero, 2); h.BackRightWheel = RoadsterWheel(hero, 3);
        h.EngineTorque = 600;
        h.soundPitch = 0.05f;
        h.ways = ways;
        h.waypoint = new GameObject[ways.transform.childCount];
        h.wrongWayText = wrongWay;
        h.finallapSND = Prefab("finallapSND", typeof(AudioSource));
        h.endSnd = Prefab("endSnd", typeof(AudioSource));

        // The rivals, behind the hero on the grid, held (eBodyR off) until the countdown's "Go".
        for (int i = 1; i <= 6; i++)
        {
            GameObject car = RoadsterCar("e" + i, RoadsterRadius + (i % 2 == 0 ? 4 : -4), -5 - 8 * (i / 2), typeof(eBodyR));
            car.GetComponent<Rigidbody>().drag = 0.12f;
            eBodyR e = car.GetComponent<eBodyR>();
            e.FrontLeftWheel = RoadsterWheel(car, 0); e.FrontRightWheel = RoadsterWheel(car, 1);
            e.backLeftWheel = RoadsterWheel(car, 2); e.backRightWheel = RoadsterWheel(car, 3);
            e.ways = ways;
            e.waypoint = new GameObject[ways.transform.childCount];
            e.enabled = false;
        }

        // The camera flies from above to camPoint, then follows the hero; the coins fly to dollarsTarget in front of it.
        GameObject cam = Obj("cam", null, typeof(Camera), typeof(AudioListener), typeof(camScreenplyR), typeof(SmoothFollowR));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(RoadsterRadius + 60, 40, -80);
        camScreenplyR cs = cam.GetComponent<camScreenplyR>();
        cs.h = camPoint; cs.spd1 = 2; cs.spd2 = 2; cs.d = 1; cs.countDown = countDown;
        cam.GetComponent<SmoothFollowR>().target = hero.transform;
        cam.GetComponent<SmoothFollowR>().enabled = false;
        GameObject dollarsTarget = Obj("dollarsTarget", cam, typeof(Rigidbody), typeof(SphereCollider));
        dollarsTarget.transform.localPosition = new Vector3(2, 1.5f, 4);
        dollarsTarget.GetComponent<Rigidbody>().isKinematic = true;
        dollarsTarget.GetComponent<SphereCollider>().isTrigger = true;
        GameObject coin2points = Prefab("coin2points", typeof(AudioSource));
        for (int i = 0; i < 12; i++)
        {
            GameObject coin = Obj("coin", null, typeof(SphereCollider), typeof(coinsR));
            coin.transform.position = OnRoadsterRing((1 + 6 * i) / (float)RoadsterWaypoints, 4, 1);
            coin.GetComponent<SphereCollider>().radius = 1.5f;
            coin.GetComponent<SphereCollider>().isTrigger = true;
            coin.GetComponent<coinsR>().coin2points = coin2points;
            Obj("coinMesh", coin, typeof(MeshRenderer));
        }

        // The HUD cameras, placed for landscape or portrait.
        GameObject orientation = Obj("orientation", null, typeof(GUIText), typeof(orientationR));
        orientationR o = orientation.GetComponent<orientationR>();
        o.cam2 = Obj("cam2", null, typeof(Camera));
        o.cam3 = Obj("cam3", null, typeof(Camera));
        o.cam2landscapeV = new Vector3(0, 100, -10); o.cam2portraitV = new Vector3(0, 100, -16);
        o.cam3landscapeV = new Vector3(50, 100, -10); o.cam3portraitV = new Vector3(50, 100, -16);

        // The controller, its panels, lights and sounds.
        GameObject controller = Obj("controller", null, typeof(AudioSource), typeof(controllerR));
        controllerR c = controller.GetComponent<controllerR>();
        c.titleBG = true;
        c.startgameGUI = Obj("startgameGUI", null);
        c.ingameGUI = Hidden(Obj("ingameGUI", null));
        c.bg = Obj("bg", null);
        c.btnBg = Obj("btnBg", null);
        c.playBtn = Obj("playBtn", null);
        c.resBtn = Obj("resBtn", null);
        c.retBtn = Obj("retBtn", null);
        c.nxtBtn = Obj("nxtBtn", null);
        c.lose = Hidden(Obj("lose", null));
        c.camLose = Hidden(Obj("camLose", null, typeof(Camera)));
        c.button = Prefab("button", typeof(AudioSource));
        c.loseSnd = Prefab("loseSnd", typeof(AudioSource));
        c.dayL = Obj("dayL", null, typeof(Light));
        c.nightL = Hidden(Obj("nightL", null, typeof(Light)));
        // The race's lights, switched by the level number at their Start: by day (1) the day light, by night (2) the night light.
        Obj("daytLights", null, typeof(Light), typeof(daytLightsR));
        Obj("nightLights", null, typeof(Light), typeof(nightLightsR)).GetComponent<Light>().enabled = false;
        c.spotL = new GameObject[8];
        for (int i = 0; i < 8; i++) c.spotL[i] = Hidden(Obj("spotL" + i, null, typeof(Light)));
        c.nightRaceMat = new Material();
        // The win banner grows from nothing when win100 is enabled.
        GameObject win = Obj("win100", null, typeof(AudioSource), typeof(win100));
        win.GetComponent<win100>().enabled = false;
        win.GetComponent<win100>().aa = (RectTransform)Obj("win100banner", win, typeof(RectTransform)).transform;
        win.GetComponent<win100>().aa.localScale = new Vector3(0, 0, 1);
    }
}
