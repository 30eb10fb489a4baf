// The "tankvelrodex" scene: the hero craft flies along +z at x 0, y 30, above the lane where jets and airliners come
// head-on (x 6, y 18-20) and the spots where DistrubuterT drops tanks (y 25) and guns (y 20), x -20 to 0, between z 0
// and the level's end (z 300 a level).
// The UI buttons send to "controller" (playF, resumeF, retryF, nextF, sndF) and "Canvas" (g2b, gotoBankF, exitgotoBankF).
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Reuses a BoxCollider already on the object from its Prefab or Obj list, or adds one, then
    /// sets its size and trigger flag. It returns the object so calls can nest.
    /// </summary>
    static GameObject TankvelrodexBox(GameObject go, Vector3 size, bool trigger)
    {
        BoxCollider b = go.GetComponent<BoxCollider>() ?? go.AddComponent<BoxCollider>();
        b.size = size; b.isTrigger = trigger;
        return go;
    }

    /// <summary>A plane (jet or airliner): kinematic, with n pieces that break off as debris and the firing point.</summary>
    static GameObject TankvelrodexPlane(string name, Type script, int pieces)
    {
        GameObject p = Prefab(name, typeof(Rigidbody), script);
        p.GetComponent<Rigidbody>().isKinematic = true;
        // The pieces are all named "piece", and each one's bedriesSndT gets its own new empty
        // AudioClip.
        for (int i = 0; i < pieces; i++)
            PrefabPart("piece", p, typeof(bedriesSndT)).GetComponent<bedriesSndT>().debriesSnd = new AudioClip();
        // fireObjA sits 3 ahead on local z. jetT and airbusT get it below through
        // transform.Find("fireObjA"), so the name must stay the same.
        PrefabPart("fireObjA", p).transform.localPosition = new Vector3(0, 0, 3);
        return p;
    }

    public static void Tankvelrodex()
    {
        // Layer 2 is Unity's built-in Ignore Raycast layer, which raycasts using the default mask
        // skip.
        const int IgnoreRaycast = 2;
        // Set runs init on a component that must already be on the object; if it is missing, init
        // receives null.
        void Set<T>(GameObject go, Action<T> init) where T : Component { init(go.GetComponent<T>()); }
        Shared();
        Obj("interScene", null, typeof(interSceneT));

        // Prefabs. Sounds and effects are blank objects.
        GameObject coins = Prefab("coins", typeof(SphereCollider), typeof(coinsT));
        coins.GetComponent<SphereCollider>().isTrigger = true;
        coins.GetComponent<coinsT>().coin2points = Prefab("coin2points", typeof(AudioSource));

        GameObject missileHero = Prefab("missileHero", typeof(Rigidbody), typeof(SphereCollider));
        missileHero.GetComponent<Rigidbody>().useGravity = false;
        missileHero.GetComponent<SphereCollider>().isTrigger = true;

        GameObject missile = Prefab("missile", typeof(Rigidbody), typeof(SphereCollider), typeof(tankMissileT));
        missile.GetComponent<SphereCollider>().isTrigger = true;
        Set<tankMissileT>(missile, m => { m.explosionTank = Prefab("explosionTank", typeof(MeshRenderer), typeof(spriteExpT)); m.explodeSND = new AudioClip(); m.markBybullet = Prefab("markBybullet"); });

        GameObject bullets = Prefab("bullets", typeof(Rigidbody), typeof(SphereCollider), typeof(bulletEnemyT));
        bullets.GetComponent<SphereCollider>().isTrigger = true;

        GameObject[] ground = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            // Index 0 builds "tank" and index 1 "bofors", alike apart from the name: a solid 3 by
            // 2 by 4 box, a shatter group of four pieces, and a missile point 1 up and 2 ahead.
            GameObject t = TankvelrodexBox(Prefab(i == 0 ? "tank" : "bofors", typeof(Rigidbody), typeof(Animation), typeof(tankT)), new Vector3(3, 2, 4), false);
            // They stay where they are dropped: the stand-in has no ground to land on.
            t.GetComponent<Rigidbody>().useGravity = false;
            GameObject shatter = PrefabPart("shatter", t);
            for (int k = 0; k < 4; k++) PrefabPart("piece", shatter);
            GameObject point = PrefabPart("missilePoint", t);
            point.transform.localPosition = new Vector3(0, 1, 2);
            // Both kinds share the one missile prefab and the one coins prefab, while the sound
            // and effect prefabs are made fresh for each kind.
            Set<tankT>(t, k => { k.body = PrefabPart("body", t); k.shatter = shatter; k.missilePoint = point; k.missile = missile; k.coins = coins;
                k.mussle = Prefab("mussle"); k.fireSnd = Prefab("fireSnd", typeof(AudioSource)); k.deadSnd = Prefab("deadSnd", typeof(AudioSource)); k.markBybullet = Prefab("markBybullet"); });
            ground[i] = t;
        }

        // The jet gets six pieces and a solid 8 by 2 by 8 box; the airliner below gets fourteen
        // pieces and a capsule instead.
        GameObject jet = TankvelrodexBox(TankvelrodexPlane("jet", typeof(jetT), 6), new Vector3(8, 2, 8), false);
        Set<jetT>(jet, j => { j.spd = 12; j.bullets = bullets; j.fireObjA = jet.transform.Find("fireObjA").gameObject;
            j.deadSnd = Prefab("deadSnd", typeof(AudioSource)); j.firJetSnd = Prefab("firJetSnd", typeof(AudioSource)); });

        GameObject chute = Prefab("chute", typeof(Rigidbody), typeof(BoxCollider), typeof(chuteT));
        chute.GetComponent<BoxCollider>().isTrigger = true;
        // The canopy starts at a tenth of its size.
        Set<chuteT>(chute, c => { c.chute = PrefabPart("canopy", chute); c.chute.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f); c.box = PrefabPart("box", chute); });

        GameObject airBus = TankvelrodexPlane("airBus", typeof(airbusT), 14);
        CapsuleCollider body = airBus.AddComponent<CapsuleCollider>();
        // Direction 2 lays the capsule along z: 14 long, from 7 behind the centre to 7 ahead, with
        // radius 2.
        body.direction = 2; body.height = 14; body.radius = 2;
        Set<airbusT>(airBus, a => { a.spd = 12; a.chute = chute; a.bullets = bullets; a.coins = coins; a.fireObjA = airBus.transform.Find("fireObjA").gameObject;
            a.deadSnd = Prefab("deadSnd", typeof(AudioSource)); a.firJetSnd = Prefab("firJetSnd", typeof(AudioSource)); });

        // The hero, with the camera's mark behind and above it; its colliders are left out of the aiming ray.
        GameObject hero = TankvelrodexBox(Obj("hero", null, typeof(Rigidbody), typeof(heroT)), new Vector3(3, 1.5f, 4), true);
        hero.transform.position = new Vector3(0, 30, 0);
        hero.GetComponent<Rigidbody>().isKinematic = true;
        hero.GetComponent<heroT>().missileHero = missileHero;
        // The tail sweeps up chutes and debris; its own body keeps those touches from reaching heroT.
        GameObject tail = TankvelrodexBox(Obj("heroTail", hero, typeof(Rigidbody)), new Vector3(1, 1, 2), true);
        // With the tail 3 behind, its 2-long box spans local z -4 to -2 and meets the hero's own
        // box, which spans -2 to 2.
        tail.transform.localPosition = new Vector3(0, 0, -3);
        tail.GetComponent<Rigidbody>().isKinematic = true;
        hero.layer = tail.layer = IgnoreRaycast;
        Obj("heroTar", hero);
        Obj("enemyMissileTar", hero).transform.localPosition = new Vector3(0, 0, 2);
        GameObject camTarget = Obj("camTarget", hero);
        // camTarget is 6 up and 14 behind, at world (0, 36, -14) at the start. The camera begins
        // there, pitched 15 degrees down.
        camTarget.transform.localPosition = new Vector3(0, 6, -14);

        GameObject cam = Obj("Camera", null, typeof(Camera), typeof(AudioListener), typeof(cameraT));
        cam.tag = "MainCamera";
        cam.transform.position = camTarget.transform.position;
        cam.transform.rotation = Quaternion.Euler(15, 0, 0);
        cam.GetComponent<cameraT>().target = camTarget.transform;
        // The coins' counter, at the screen's top left.
        GameObject dollars = Obj("dollarsTarget", cam, typeof(Rigidbody), typeof(SphereCollider));
        // In camera space the counter is 11 left, 6 up and 16 ahead. As a 1.5-radius trigger on
        // layer 2, it is passed over by default-mask rays.
        dollars.transform.localPosition = new Vector3(-11, 6, 16);
        dollars.GetComponent<Rigidbody>().isKinematic = true;
        Set<SphereCollider>(dollars, s => { s.isTrigger = true; s.radius = 1.5f; });
        dollars.layer = IgnoreRaycast;
        Set<followT>(Obj("crosshair", null, typeof(followT)), f => f.depth = 30);

        // The ground, its top at y 14, below the spots where DistrubuterT drops its targets.
        TankvelrodexBox(Obj("land", null), new Vector3(400, 10, 3000), true).transform.position = new Vector3(0, 9, 1400);
        GameObject stopper = TankvelrodexBox(Obj("stopper", null, typeof(stopperT)), new Vector3(200, 100, 2), true);
        // The stopper is a thin wall from z -26 to -24, 200 wide and 100 high, behind the start.
        // On layer 2 it is skipped by default-mask raycasts.
        stopper.transform.position = new Vector3(0, 20, -25);
        stopper.layer = IgnoreRaycast;
        Obj("container", null);
        // The probe that DistrubuterT drops the targets at: it sweeps toward -z and starts over at the level's length.
        GameObject probe = Obj("particleObj", null, typeof(Rigidbody), typeof(particleObjT));
        probe.transform.position = new Vector3(-10, 22, 0);
        // Turned 180 degrees about y, the probe faces -z. It starts at (-10, 22, 0) with no
        // gravity.
        probe.transform.rotation = Quaternion.Euler(0, 180, 0);
        probe.GetComponent<Rigidbody>().useGravity = false;

        GameObject[] ends = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            ends[i] = Hidden(TankvelrodexBox(Obj("end" + (i + 1), null), new Vector3(80, 80, 4), true));
            // The ends stand at z 300, 600, 900 and 1200. Each is an 80 by 80 by 4 trigger centred
            // at y 30, the hero's height, and each goes through Hidden.
            ends[i].transform.position = new Vector3(0, 30, 300 * (i + 1));
        }
        GameObject posts = Obj("checkPosts", null, typeof(checkPostT));
        GameObject[] cp = new GameObject[5];
        // cp0 to cp4 go through Hidden as children of "checkPosts" and are handed to checkPostT in
        // that order.
        for (int i = 0; i < 5; i++) cp[i] = Hidden(Obj("cp" + i, posts));
        posts.GetComponent<checkPostT>().cp = cp;
        for (int i = 0; i < 3; i++)
        {
            GameObject t = Obj("treasure", null, typeof(SphereCollider), typeof(treasureT));
            // i 0 is placed at (-4, 27, 80), i 1 at (-6, 27, 160) and i 2 at (-8, 27, 240), all
            // before the first end at 300. All three are named "treasure", so a lookup by name
            // reaches only one.
            t.transform.position = new Vector3(-4 - 2 * i, 27, 80 + 80 * i);
            t.GetComponent<SphereCollider>().radius = 1.5f;
            t.GetComponent<treasureT>().co = coins;
        }

        // The UI.
        GameObject canvas = Obj("Canvas", null, typeof(gotoBank));
        NoNetNotice(canvas);
        Obj("pointsNo", canvas, typeof(Text), typeof(points)).GetComponent<Text>().text = "0";
        Obj("gui", null, typeof(GUIText), typeof(pointsS));
        // button makes a Text under the canvas showing its label, so every button here is a plain
        // Text object.
        Func<string, string, GameObject> button = (n, label) => { GameObject b = Obj(n, canvas, typeof(Text)); b.GetComponent<Text>().text = label; return b; };
        // Only the "BANK" button is left as made. The dimmer, points2send, txt, mp and exit
        // objects all go through Hidden.
        Set<gotoBank>(canvas, g => { g.settings = button("settings", "BANK"); g.dimmer = Hidden(Obj("dimmer", canvas)); g.points2sendObj = Hidden(Obj("points2send", canvas, typeof(Text)));
            g.txt = Hidden(button("txt", "send your points to the bank")); g.mp = Hidden(Obj("mp", canvas)); g.exit = Hidden(button("exit", "X")); });
        GameObject win = Obj("win100", canvas, typeof(AudioSource), typeof(win100));
        win.GetComponent<win100>().enabled = false;
        GameObject banner = Obj("banner", win, typeof(RectTransform), typeof(Image)); // the "+100" picture
        banner.transform.localScale = new Vector3(0, 0, 1);
        // Here aa is the banner child's transform, scaled to (0, 0, 1), not the win100 object
        // itself.
        win.GetComponent<win100>().aa = (RectTransform)banner.transform;

        GameObject controller = Obj("controller", null, typeof(AudioSource), typeof(controllerT), typeof(DistrubuterT));
        Set<controllerT>(controller, c => { c.titleBG = true; c.bg = Obj("bg", canvas); c.btnBg = Obj("btnBg", canvas);
            c.playBtn = button("playBtn", "PLAY"); c.resBtn = button("resBtn", "RESUME"); c.retBtn = button("retBtn", "RETRY"); c.nxtBtn = button("nxtBtn", "NEXT");
            c.button = Prefab("button", typeof(AudioSource)); });
        // controllerT and DistrubuterT share "controller". ground[0] is the tank and ground[1] the
        // bofors.
        Set<DistrubuterT>(controller, d => { d.tank = ground[0]; d.bofors = ground[1]; d.jet = jet; d.airBus = airBus; d.endObjs = ends; d.particleObj = probe; });
    }
}
