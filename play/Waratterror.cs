// The "waratterror" scene: a top-down shooter. The hero starts at the origin heading +z, the camera looks down on it
// from 3.5 above; enemies are tagged "enemies", "controller" holds controllerW and distributerW.
using System;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Builds the whole scene in code, creating each template before anything that stores it.
    /// Shared art, sounds, bullets and coins come first, then the enemies that hold them, then the
    /// hero, camera, track markers and UI. The controller comes last, because its distributerW
    /// receives the enemy and pickup templates.
    /// </summary>
    public static void Waratterror()
    {
        Shared();
        // The interSceneW is reached by chaining GetComponent on the returned object. This scene
        // writes 1 to its scene field, the same value headDesignW gets below.
        Obj("interScene", null, typeof(interSceneW)).GetComponent<interSceneW>().scene = 1;
        Obj("container", null);

        // Art and sound: blank templates.
        GameObject explode = Prefab("explode"), mark = Prefab("mark"), flames = Prefab("flames"), bltVilHit = Prefab("bltVilHit");
        GameObject shootSnd = Prefab("shootSnd", typeof(AudioSource)), exploSnd = Prefab("exploSnd", typeof(AudioSource));
        GameObject wave = Prefab("wave", typeof(waveW));
        // Zero scale leaves the wave template with no visible size; healthBombW receives it below.
        wave.transform.localScale = Vector3.zero;

        GameObject bltHero = Prefab("bltHero", typeof(bltHeroW), typeof(SphereCollider), typeof(Rigidbody));
        // Both bullet templates are small triggers of radius 0.05, so their hits arrive as trigger
        // events rather than collisions.
        WTrigger(bltHero, 0.05f);
        // Physics never moves a kinematic body, yet it still reports trigger contacts. The enemy
        // bullet instead stays dynamic, with gravity switched off.
        bltHero.GetComponent<Rigidbody>().isKinematic = true;
        GameObject bltVil = Prefab("bltVil", typeof(bltVilW), typeof(SphereCollider), typeof(Rigidbody));
        WTrigger(bltVil, 0.05f);
        bltVil.GetComponent<Rigidbody>().useGravity = false;

        GameObject coins = Prefab("coins", typeof(coinsW), typeof(Rigidbody), typeof(SphereCollider));
        coins.GetComponent<coinsW>().coin2points = Prefab("coin2points");
        coins.GetComponent<Rigidbody>().useGravity = false;
        WTrigger(coins, 0.05f).enabled = false;   // blst switches it on when the coin heads for the counter

        // Ground enemies (y -0.15) and planes.
        Func<string, GameObject> turret = name =>
        {
            // WEnemy runs first, so the turret has its tag, MeshRenderer and AudioSource before
            // any field is set. WCapsule runs last and sizes the CapsuleCollider from the type
            // list.
            GameObject t = WEnemy(Prefab(name, typeof(turretW), typeof(CapsuleCollider)));
            turretW w = t.GetComponent<turretW>();
            w.head = PrefabPart("gun", t);
            w.sprinkPlc = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                w.sprinkPlc[i] = PrefabPart("sprink", w.head);
                // With i = 0, 1, 2 the three sprinkler points turn -30°, 0° and +30° about y,
                // fanning around the gun's forward direction. As children of head they turn with
                // it.
                w.sprinkPlc[i].transform.localRotation = Quaternion.Euler(0, (i - 1) * 30, 0);
            }
            w.bullet = bltVil; w.explode = explode; w.mark = mark; w.shootSnd = shootSnd; w.coins = coins;
            WCapsule(t);
            return t;
        };
        // The tank is built once here, while the turret lambda is called twice at the end with
        // different names.
        GameObject tank = WEnemy(Prefab("tank", typeof(tankW), typeof(CapsuleCollider)));
        tankW tk = tank.GetComponent<tankW>();
        tk.trail = PrefabPart("trail", tank);
        tk.explode = explode; tk.bullet = bltVil; tk.mark = mark; tk.shootSnd = shootSnd; tk.coins = coins; tk.spd = 0.2f;
        WCapsule(tank);
        GameObject well = WEnemy(Prefab("well", typeof(wellSW), typeof(SphereCollider)));
        well.GetComponent<wellSW>().explode = explode; well.GetComponent<wellSW>().mark = mark;
        // The well's sphere has radius 0.25; the base, at 0.4, is the larger target.
        well.GetComponent<SphereCollider>().radius = 0.25f;
        GameObject bas = WEnemy(Prefab("base", typeof(baseW), typeof(SphereCollider)));
        bas.GetComponent<baseW>().explode = explode; bas.GetComponent<baseW>().mark = mark; bas.GetComponent<baseW>().coins = coins;
        bas.GetComponent<SphereCollider>().radius = 0.4f;
        Func<string, GameObject, GameObject> plane = (name, parent) =>
        {
            // A null parent yields a standalone plane template, the lone plane handed to
            // distributerW. Otherwise the plane is built as a child part of a formation template.
            GameObject p = WEnemy(parent == null ? Prefab(name, typeof(planeW), typeof(BoxCollider)) : PrefabPart(name, parent, typeof(planeW), typeof(BoxCollider)));
            planeW w = p.GetComponent<planeW>();
            w.bullet = bltVil; w.explode = explode; w.shootSnd = shootSnd; w.coins = coins;
            p.GetComponent<BoxCollider>().size = new Vector3(0.4f, 0.2f, 0.4f);
            return p;
        };
        GameObject pattern3 = Prefab("planePattern3"), pattern5 = Prefab("planePattern5");
        // One loop fills both formations: i 0 to 2 also place the three-plane row, and i 0 to 4
        // place the five-plane one.
        for (int i = 0; i < 5; i++)
        {
            // x = (i - 1) * 0.8 gives -0.8, 0 and 0.8, a straight row at z 0.
            if (i < 3) plane("plane", pattern3).transform.localPosition = new Vector3((i - 1) * 0.8f, 0, 0);
            // x = (i - 2) * 0.8 runs from -1.6 to 1.6. z = |i - 2| * -0.5 gives -1, -0.5, 0, -0.5,
            // -1, so the middle plane leads and the wings trail back along -z in a V.
            plane("plane", pattern5).transform.localPosition = new Vector3((i - 2) * 0.8f, 0, Math.Abs(i - 2) * -0.5f);
        }

        // The boss: three parts fight on every scene, eight "tough" ones join from scene 3 (headW needs 3 or 11 kills).
        GameObject head = Prefab("head", typeof(headW), typeof(Rigidbody), typeof(AudioSource));
        headW hw = head.GetComponent<headW>();
        hw.explode = explode; hw.mark = mark; hw.spd = 0.2f;
        head.GetComponent<Rigidbody>().useGravity = false;
        string[] parts = { "headL", "headC", "headR", "headT1", "headT2", "headT3", "headT4", "headT5", "headT6", "headT7", "headT8" };
        for (int i = 0; i < parts.Length; i++)
        {
            // The conditional binds after ||. So i 1 (headC) and i 7 to 10 (headT5 to headT8) get
            // headSprinkW, i 2 (headR) gets headDesignW, and i 0 and 3 to 6 (headL, headT1 to
            // headT4) get headBaseW.
            Type kind = i == 1 || i >= 7 ? typeof(headSprinkW) : i == 2 ? typeof(headDesignW) : typeof(headBaseW);
            GameObject p = PrefabPart(parts[i], head, kind, typeof(SphereCollider), typeof(MeshRenderer), typeof(AudioSource));
            p.GetComponent<SphereCollider>().radius = 0.25f;
            // The first three parts sit in a row at x -0.8, 0 and 0.8. For the rest, (i - 3) % 4
            // runs 0 to 3 twice, giving x of -0.9, -0.3, 0.3 and 0.9. That makes two rows: headT1
            // to headT4 at z 0.6 and headT5 to headT8 at z -0.6.
            p.transform.localPosition = i < 3 ? new Vector3((i - 1) * 0.8f, 0, 0) : new Vector3(((i - 3) % 4 - 1.5f) * 0.6f, 0, i < 7 ? 0.6f : -0.6f);
            // Each if below sets fields only when the part carries that component type. A missing
            // component gives null, which Unity's object test treats as false.
            headBaseW b = p.GetComponent<headBaseW>();
            if (b) { b.bullets = bltVil; b.flames = flames; b.explo = explode; b.deadSnd = exploSnd; b.coins = coins; b.tough = i >= 3; }
            headSprinkW s = p.GetComponent<headSprinkW>();
            if (s) { s.bullets = bltVil; s.flames = flames; s.explo = explode; s.shootSnd = shootSnd; s.coins = coins; s.tough = i >= 3; }
            headDesignW d = p.GetComponent<headDesignW>();
            if (d)
            {
                d.bullets = bltVil; d.flames = flames; d.explo = explode; d.shootSnd = shootSnd; d.exploSnd = exploSnd; d.coins = coins; d.scene = 1;
                d.designSprink = new GameObject[3];
                for (int j = 0; j < 3; j++)
                {
                    d.designSprink[j] = PrefabPart("muzzle", p);
                    // Angles of 150°, 180° and 210° point the three muzzles back along the part's
                    // -z, spread ±30°.
                    d.designSprink[j].transform.localRotation = Quaternion.Euler(0, 180 + (j - 1) * 30, 0);
                }
            }
        }

        // Pickups.
        GameObject bomb = Prefab("healthBomb", typeof(healthBombW), typeof(SphereCollider));
        bomb.GetComponent<healthBombW>().wave = wave; bomb.GetComponent<healthBombW>().wavSnd = Prefab("wavSnd", typeof(AudioSource));
        WTrigger(bomb, 0.2f);
        GameObject guard = Prefab("heroGuard", typeof(heroGuardW), typeof(ParticleEmitter), typeof(SphereCollider));
        guard.tag = "heroGuardsTag";
        ParticleEmitter pe = guard.GetComponent<ParticleEmitter>();
        pe.minSize = 1; pe.maxSize = 1.5f;
        // The guard's own emitter is handed to heroGuardW as p, after its size range of 1 to 1.5
        // is set.
        guard.GetComponent<heroGuardW>().p = pe;
        // At 0.5, the guard's trigger is the largest pickup trigger here, against 0.2 for the bomb
        // and the plus and 0.25 for the hero.
        WTrigger(guard, 0.5f);
        GameObject plus = Prefab("plus", typeof(SphereCollider));
        WTrigger(plus, 0.2f);

        // The hero, firing from its two guns.
        GameObject hero = Obj("hero", null, typeof(heroW), typeof(heroTouchW), typeof(Rigidbody), typeof(SphereCollider), typeof(MeshRenderer), typeof(AudioSource));
        heroW h = hero.GetComponent<heroW>();
        h.bullets = bltHero; h.explode = explode; h.bltVilHit = bltVilHit; h.deadSnd = exploSnd;
        h.healthPointSnd = Prefab("healthPointSnd", typeof(AudioSource)); h.endSnd = Prefab("endSnd", typeof(AudioSource));
        hero.GetComponent<heroTouchW>().d = 3.5f;   // the camera's height over the play plane
        hero.GetComponent<Rigidbody>().useGravity = false;
        hero.GetComponent<Rigidbody>().drag = 10;   // the arrows' push dies out when the key is let go
        WTrigger(hero, 0.25f);
        // The two muzzle points sit 0.15 left and right of the hero's centre and 0.3 ahead of it;
        // as children they follow every move.
        Obj("vidLbullet", hero).transform.localPosition = new Vector3(-0.15f, 0, 0.3f);
        Obj("vidRbullet", hero).transform.localPosition = new Vector3(0.15f, 0, 0.3f);

        // The camera, 1.5 ahead of the hero so it sits low on the screen; its targets move with it. Camera local
        // (x, y, 3.5) is the play plane at world (x, 0, z + y).
        GameObject cam = Obj("cam", null, typeof(Camera), typeof(cammW), typeof(Rigidbody));
        cam.tag = "MainCamera";
        // With the hero at z 0, a camera centred over z 1.5 puts the hero 1.5 below the middle of
        // the view.
        cam.transform.position = new Vector3(0, 3.5f, 1.5f);
        // A pitch of 90° points the view straight down with its up along world +z, which gives the
        // local-to-world mapping stated above.
        cam.transform.rotation = Quaternion.Euler(90, 0, 0);
        // Being kinematic, the camera and the triggers under it are never moved by physics.
        cam.GetComponent<Rigidbody>().isKinematic = true;
        Obj("planeTarIni", cam).transform.localPosition = new Vector3(0, 0, 3.5f);
        // At the start planeTarIni lands at world (0, 0, 1.5), headTarL at (-2, 0, 2.5), headTarR
        // at (2, 0, 2.5) and headTarD at (0, 0, 0.5), and all of them move with the camera.
        Obj("headTarL", cam).transform.localPosition = new Vector3(-2, 1, 3.5f);
        Obj("headTarR", cam).transform.localPosition = new Vector3(2, 1, 3.5f);
        Obj("headTarD", cam).transform.localPosition = new Vector3(0, -1, 3.5f);
        GameObject target = Obj("dollarsTarget", cam, typeof(SphereCollider));   // under the score, top left
        // Local (-2.5, 1.8) maps to world (-2.5, 0, 3.3) at the start.
        target.transform.localPosition = new Vector3(-2.5f, 1.8f, 3.5f);
        WTrigger(target, 0.3f);
        GameObject eraser = Obj("eraser", cam, typeof(BoxCollider));   // below the screen: clears what was passed
        eraser.transform.localPosition = new Vector3(0, -3, 3.5f);
        // In camera space the box spans 12 across the view in x, 0.5 along the track in y, and 2
        // through the play plane in z. At local y -3 it lies at world z 1.5 - 3 = -1.5 at the
        // start.
        eraser.GetComponent<BoxCollider>().size = new Vector3(12, 0.5f, 2);
        eraser.GetComponent<BoxCollider>().isTrigger = true;

        // The progress marks along the track: the hero passes one every 25 s.
        for (int i = 1; i <= 4; i++)
        {
            // i = 1 to 4 gives gameLength25 at z 5 up to gameLength100 at z 20. Each is a thin
            // trigger wall, 12 wide and 2 high, across the track.
            GameObject g = Obj("gameLength" + i * 25, null, typeof(BoxCollider));
            g.transform.position = new Vector3(0, 0, i * 5);
            g.GetComponent<BoxCollider>().size = new Vector3(12, 2, 0.2f);
            g.GetComponent<BoxCollider>().isTrigger = true;
        }

        GameObject gui = Obj("gui", null, typeof(guiW));
        // The two health textures are children of gui and are handed straight to guiW.
        gui.GetComponent<guiW>().healthOt = Obj("healthOt", gui, typeof(GUITexture)).GetComponent<GUITexture>();
        gui.GetComponent<guiW>().healthIn = Obj("healthIn", gui, typeof(GUITexture)).GetComponent<GUITexture>();

        // The UI: score, menus, the win banner and the send-to-bank panel.
        GameObject canvas = Obj("Canvas", null, typeof(RectTransform), typeof(gotoBank));
        NoNetNotice(canvas);
        Obj("pointsNo", canvas, typeof(UnityEngine.UI.Text), typeof(points));
        GameObject win = Obj("win100", canvas, typeof(RectTransform), typeof(win100), typeof(AudioSource));
        // win100 starts disabled and at scale (0, 0, 1), flat in x and y so it shows nothing; aa
        // is its own RectTransform.
        win.GetComponent<win100>().enabled = false;
        win.GetComponent<win100>().aa = (RectTransform)win.transform;
        win.transform.localScale = new Vector3(0, 0, 1);
        gotoBank gb = canvas.GetComponent<gotoBank>();
        gb.settings = Obj("settings", canvas);
        gb.dimmer = Hidden(Obj("dimmer", canvas));
        gb.points2sendObj = Hidden(Obj("points2send", canvas, typeof(UnityEngine.UI.Text)));
        gb.txt = Hidden(Obj("txt", canvas));
        gb.mp = Hidden(Obj("mp", canvas));
        gb.exit = Hidden(Obj("exit", canvas));

        // The controller must come after every template, because distributerW stores them all.
        GameObject controller = Obj("controller", null, typeof(controllerW), typeof(distributerW), typeof(AudioSource));
        controllerW c = controller.GetComponent<controllerW>();
        c.titleBG = true;
        c.button = Prefab("button", typeof(AudioSource));
        c.bg = Obj("bg", canvas); c.btnBg = Obj("btnBg", canvas);
        c.playBtn = Obj("playBtn", canvas); c.resBtn = Obj("resBtn", canvas); c.retBtn = Obj("retBtn", canvas); c.nxtBtn = Obj("nxtBtn", canvas);
        distributerW ds = controller.GetComponent<distributerW>();
        // turretA and turretB come from separate calls to the turret lambda, so they are distinct
        // templates that differ only in name. The @ lets base serve as a field name.
        ds.turretA = turret("turretA"); ds.turretB = turret("turretB"); ds.tank = tank; ds.well = well; ds.@base = bas; ds.head = head;
        // plane with a null parent gives the standalone plane, while the two patterns already
        // carry their own child planes.
        ds.plane = plane("plane", null); ds.planePattern3 = pattern3; ds.planePattern5 = pattern5;
        ds.healthBomb = bomb; ds.heroGuard = guard; ds.healthPlus = plus;
    }

    /// <summary>An enemy's tag, body parts and the sound of its end.</summary>
    static GameObject WEnemy(GameObject go)
    {
        // Returns the same object, so a call can wrap the template it tags, as in
        // WEnemy(Prefab(...)).
        go.tag = "enemies";
        go.AddComponent<MeshRenderer>();
        go.AddComponent<AudioSource>();
        return go;
    }

    static void WCapsule(GameObject go)
    {
        // The object must already carry a CapsuleCollider. Height 1 includes the rounded ends, so
        // with radius 0.2 the capsule is 1 tall and 0.4 across.
        go.GetComponent<CapsuleCollider>().radius = 0.2f;
        go.GetComponent<CapsuleCollider>().height = 1;
    }

    static SphereCollider WTrigger(GameObject go, float radius)
    {
        // The object must already carry a SphereCollider, as every caller here lists one;
        // otherwise GetComponent gives null and setting radius throws. Returning the collider lets
        // a caller keep changing it, as the coins do by disabling it.
        SphereCollider s = go.GetComponent<SphereCollider>();
        s.radius = radius;
        s.isTrigger = true;
        return s;
    }
}
