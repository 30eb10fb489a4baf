// The "freerun" scene: the same course under each of heroE's three start points (posRand), run along +z: platform
// out1 from 5 behind to 60 ahead, a 10-unit gap, platform out2 with the "ender" 25 into it, and the "earth" below.
// The stand-in has no collision response, so a walking hero sinks 0.2 units a second: the platforms' tops sit 2 below
// its feet (heroE's ground probe, from 1 above them, must start outside them) and its capsule reaches 3 down to meet them.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Freerun()
    {
        Shared();
        NoNetNotice(null);
        Obj("interScene", null, typeof(interSceneE)).GetComponent<interSceneE>().scene = 1;
        Obj("pointsNo", null, typeof(Text), typeof(points)).GetComponent<Text>().text = "0";
        BankPanel();

        // The menus, hidden by controllerE at Start; the buttons call it by name.
        controllerE ctl = Obj("controller", null, typeof(controllerE)).GetComponent<controllerE>();
        ctl.bg = Obj("bg", null, typeof(Image));
        ctl.btnBg = Obj("btnBg", null, typeof(Image));
        ctl.nxtBtn = FLabel("nxtBtn", "NEXT"); ctl.retBtn = FLabel("retBtn", "RETRY"); ctl.resBtn = FLabel("resBtn", "RESUME");

        foreach (Vector3 s in new[] { new Vector3(26.5f, -27, 152), new Vector3(-46, -27, 294), new Vector3(23, -27.5f, 432) })
        {
            FBox(Obj("out1(Clone)", null), s + new Vector3(0, -4, 27.5f), new Vector3(8, 4, 65));
            FBox(Obj("out2(Clone)", null), s + new Vector3(0, -4, 100), new Vector3(8, 4, 60));
            FBox(Obj("ender", null), s + new Vector3(0, 0, 95), new Vector3(8, 6, 1));
            FBox(Obj("earth", null), s + new Vector3(0, -23.5f, 60), new Vector3(80, 20, 200));   // top 13.5 below, in the 15-unit ray
        }

        // Art and sound: blank templates.
        GameObject snd = Prefab("snd", typeof(AudioSource));

        // Lightning: the bolt falls from lightningPos and leaves light points where it meets a platform.
        GameObject lightPts = Prefab("lightPoints", typeof(lightPointsE), typeof(SphereCollider));
        lightPts.GetComponent<lightPointsE>().lit = PrefabPart("lit", lightPts, typeof(Light));
        lightPts.GetComponent<SphereCollider>().isTrigger = true;
        GameObject bolt = Prefab("lightning", typeof(lightninigFallE), typeof(Rigidbody), typeof(SphereCollider));
        lightninigFallE lf = bolt.GetComponent<lightninigFallE>();
        lf.lit = Hidden(PrefabPart("lit", bolt, typeof(Light)));
        lf.lightningPoints = lightPts; lf.lightningPointsSnd = new AudioClip();

        // The coins sprayed from the light points fly to dollarsTarget by the counter, +10 each.
        GameObject coin = Prefab("coin", typeof(coinsBlast_FR), typeof(SphereCollider));
        coin.GetComponent<SphereCollider>().enabled = false;
        coinsBlast_FR cb = coin.GetComponent<coinsBlast_FR>();
        cb.child = PrefabPart("coinImg", coin); cb.coin2points = Prefab("coin2points");
        GameObject coinsP = Prefab("coinsP", typeof(coinsPR));
        for (int i = 0; i < 6; i++) PrefabPart("coin", coinsP);

        // The hero, its capsule 6 tall about its middle: the ground probe starts inside it, so it misses it.
        GameObject hero = Obj("hero", null, typeof(heroE), typeof(Rigidbody), typeof(Animation), typeof(CapsuleCollider));
        hero.GetComponent<CapsuleCollider>().height = 6;
        heroE h = hero.GetComponent<heroE>();
        h.lightningObj = bolt; h.coinsP = coinsP; h.coins = coin;
        h.particlePlant = Prefab("particlePlant"); h.floatingObjHitSnd = snd; h.lightPointsSnd = snd; h.winSnd = snd; h.deadSnd = snd;
        h.barrellObj = new GameObject[4];
        string[] hazards = { "barrell1", "barrell2", "fence1", "ladder" };
        for (int i = 0; i < 4; i++) h.barrellObj[i] = FBox(Prefab(hazards[i]), Vector3.zero, Vector3.one).gameObject;
        Obj("lightningPos", null).transform.position = new Vector3(0, 10, 12);   // heroE parents it to the hero
        // Hazards float beside the path, at the edges of the 8-wide platforms, 8 ahead.
        Obj("posA", hero).transform.localPosition = new Vector3(-3, 0, 8);
        Obj("posB", hero).transform.localPosition = new Vector3(3, 0, 8);

        GameObject cam = Obj("cam", null, typeof(Camera), typeof(SmoothFollowE));
        cam.tag = "MainCamera";
        cam.GetComponent<SmoothFollowE>().target = hero.transform;
        Obj("lightningFallOnCam", cam);
        GameObject target = Obj("dollarsTarget", cam, typeof(SphereCollider));
        target.transform.localPosition = new Vector3(-2, 1.2f, 3);
        target.GetComponent<SphereCollider>().isTrigger = true;

        // The storm: lightE strikes thunder at thunPos by the level's chance.
        lightE light = Obj("light", null, typeof(Light), typeof(lightE)).GetComponent<lightE>();
        light.GetComponent<Light>().enabled = false;
        light.thunPos = Obj("thunPos", null);
        light.thunPos.transform.position = new Vector3(0, 30, 300);
        light.thunder = new GameObject[4];
        for (int i = 0; i < 4; i++) light.thunder[i] = Prefab("thunder" + (i + 1));
        light.thunderSnd = new[] { new AudioClip(), new AudioClip() };
        light.off = 0.3f;
    }

    static GameObject FLabel(string name, string text)
    {
        GameObject go = Obj(name, null, typeof(Text));
        go.GetComponent<Text>().text = text;
        return go;
    }

    /// <summary>A trigger box at a place of that size.</summary>
    static BoxCollider FBox(GameObject go, Vector3 position, Vector3 size)
    {
        BoxCollider b = go.AddComponent<BoxCollider>();
        b.isTrigger = true;
        b.size = size;
        go.transform.position = position;
        return b;
    }
}
