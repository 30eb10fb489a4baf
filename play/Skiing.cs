// The "skiing" scene.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the skiing scene's objects and links them through their scripts' fields. Positions
    /// lie in a frame tilted 15 degrees about x, and onSlope gives points on that slope.
    /// </summary>
    public static void Skiing()
    {
        Shared();
        NoNetNotice(null);
        // The slope: a terrain on layer 12 whose top runs through the origin and falls along +z.
        Quaternion slope = Quaternion.Euler(15, 0, 0);
        // onSlope(d, above) tilts (0, above, d) by the slope. onSlope(20, 2) is about (0, -3.24,
        // 19.84) and onSlope(100, 2) about (0, -23.95, 97.11), so a larger d lies further down the
        // hill.
        Func<float, float, Vector3> onSlope = (d, above) => slope * new Vector3(0, above, d);
        GameObject terrain = Obj("Terrain", null, typeof(TerrainCollider));
        terrain.layer = 12;
        terrain.transform.localScale = new Vector3(4000, 10, 400000);
        terrain.transform.rotation = slope;
        // The terrain is 10 thick, so its centre goes 5 below the surface along the slope's
        // normal, which puts its top face through the origin.
        terrain.transform.position = onSlope(0, -5);
        Obj("interScene", null, typeof(interSceneI));
        Obj("bgTitleSnd", null, typeof(AudioSource)).GetComponent<AudioSource>().isPlaying = true;
        GameObject container = Obj("container", null);

        // The skier: kinematic until the run starts; its feet at its origin, the ground ray from just above them.
        GameObject heroGo = Obj("hero", null, typeof(heroI), typeof(Rigidbody), typeof(SphereCollider), typeof(Animation), typeof(AudioSource));
        heroGo.transform.rotation = slope;
        Rigidbody body = heroGo.GetComponent<Rigidbody>();
        body.isKinematic = true; body.useGravity = false;
        heroGo.GetComponent<SphereCollider>().center = new Vector3(0, 0.5f, 0);
        // part makes a child of the hero with the given local position and no local rotation, so
        // every part takes on the hero's tilt.
        Func<string, Vector3, Type[], GameObject> part = (n, at, types) => { GameObject p = Obj(n, heroGo, types); p.transform.localPosition = at; p.transform.localRotation = Quaternion.identity; return p; };
        // tarPos, 3 up and 8 behind, is where the camera starts and the mark flowSKI follows.
        GameObject tarPos = part("tarPos", new Vector3(0, 3, -8), new Type[0]);
        part("prefPnt", new Vector3(0, 0, 60), new Type[0]);
        GameObject snowBallTar = part("snowBallTar", new Vector3(0, 10, 40), new Type[0]);
        // Turned 180 degrees about y, the snowball mark, 40 ahead and 10 up, faces back toward the
        // skier.
        snowBallTar.transform.localRotation = Quaternion.Euler(0, 180, 0);
        GameObject sno = part("snowParticles", Vector3.zero, new[] { typeof(snoParticleI), typeof(ParticleEmitter) });
        sno.GetComponent<snoParticleI>().hitparticles = sno.GetComponent<ParticleEmitter>();
        heroI hero = heroGo.GetComponent<heroI>();
        hero.rayPos = part("rayPos", new Vector3(0, 0.1f, 0), new Type[0]);
        hero.partL = part("partL", new Vector3(-0.3f, 0, 0), new[] { typeof(ParticleEmitter) }).GetComponent<ParticleEmitter>();
        hero.partR = part("partR", new Vector3(0.3f, 0, 0), new[] { typeof(ParticleEmitter) }).GetComponent<ParticleEmitter>();
        hero.landingSnd = Prefab("landingSnd", typeof(AudioSource));
        hero.jumpSnd = Prefab("jumpSnd", typeof(AudioSource));
        hero.skiSideSnd = Prefab("skiSideSnd", typeof(AudioSource));
        hero.trunSpd = 40; hero.forc = 10; hero.maxKMPH = 60; hero.canMove = true;

        // The touch arrows (shown once the run starts) and the swipe hints.
        GameObject arrows = Obj("arrows", null, typeof(guiPlacementI));
        // arrow makes a 64 by 64 GUITexture under "arrows" with its inset at (0, 0). Only arrowUp
        // starts enabled.
        Func<string, bool, GUITexture> arrow = (n, on) => { GUITexture g = Obj(n, arrows, typeof(GUITexture)).GetComponent<GUITexture>(); g.pixelInset = new Rect(0, 0, 64, 64); g.enabled = on; return g; };
        guiPlacementI placement = arrows.GetComponent<guiPlacementI>();
        // heroI and guiPlacementI hold the very same two arrows.
        hero.arrowR = placement.arrowR = arrow("arrowR", false);
        hero.arrowL = placement.arrowL = arrow("arrowL", false);
        placement.arrowUp = arrow("arrowUp", true);
        hero.aRitR = new Texture2D(); hero.aRitG = new Texture2D(); hero.aRitB = new Texture2D();
        hero.aLftR = new Texture2D(); hero.aLftG = new Texture2D(); hero.aLftB = new Texture2D();
        hero.swipeU = Obj("swipeU", null, typeof(GUIText), typeof(guiColorI));
        hero.swipeU.GetComponent<GUIText>().text = "Swipe up to push";
        hero.swipeU.GetComponent<guiColorI>().yourGUItext = hero.swipeU.GetComponent<GUIText>();
        hero.swipeD = Obj("swipeD", null);

        GameObject cam = Obj("CameraHero", null, typeof(Camera), typeof(flowSKI));
        cam.tag = "MainCamera";
        // The camera starts on its mark, so flowSKI, smoothing by 5, has no gap to close on the
        // first frame.
        cam.transform.position = tarPos.transform.position;
        flowSKI flow = cam.GetComponent<flowSKI>();
        flow.tarPos = tarPos; flow.tarRot = heroGo; flow.smt = 5;
        GameObject collector = Obj("coinsCollector", cam, typeof(SphereCollider), typeof(Rigidbody));
        // In camera space the collector sits 2 left, 1.5 up and 4 ahead, and dollarsTarget below
        // sits 2 right. Both are kinematic, so they ride with the camera instead of falling.
        collector.transform.localPosition = new Vector3(-2, 1.5f, 4);
        collector.GetComponent<Rigidbody>().isKinematic = true;
        // The coins heroI's spray scatters (coinsSpillI) fly to dollarsTarget, also by the camera, for 5 points each.
        GameObject target = Obj("dollarsTarget", cam, typeof(SphereCollider), typeof(Rigidbody));
        target.transform.localPosition = new Vector3(2, 1.5f, 4);
        target.GetComponent<Rigidbody>().isKinematic = true;
        GameObject spill = Prefab("coinSpill", typeof(coinsSpillI), typeof(Rigidbody), typeof(SphereCollider));
        spill.GetComponent<SphereCollider>().enabled = false;
        spill.GetComponent<SphereCollider>().isTrigger = true;
        coinsSpillI cs = spill.GetComponent<coinsSpillI>();
        cs.child = PrefabPart("coinImg", spill);
        hero.coins = spill;

        // What distributerI spawns 3500 high: trees and coins are dropped onto the ground by rampI, rocks by rockI.
        GameObject tree = Prefab("tree", typeof(BoxCollider), typeof(rampI));
        // A coin faces the camera, so rampI drops its holder; the coin itself flies off to the collector when touched.
        GameObject coins = Prefab("coins", typeof(rampI));
        GameObject coin = PrefabPart("coin", coins, typeof(coinsI), typeof(SphereCollider));
        coin.GetComponent<SphereCollider>().isTrigger = true;
        coin.GetComponent<SphereCollider>().radius = 1;
        // The chained assignments give coinsI and coinsSpillI the same point marker and the same
        // sound prefab.
        coin.GetComponent<coinsI>().coin2points = cs.coin2points = Prefab("coin2points");
        coin.GetComponent<coinsI>().coinsSnd = cs.coinsSnd = Prefab("coinsSnd", typeof(AudioSource));
        // A snowball rolls on the ground; its second, larger sphere is the trigger that feels the "Terrain".
        GameObject ball = Prefab("snowBall", typeof(snowBallI), typeof(Rigidbody), typeof(SphereCollider), typeof(AudioSource));
        // The ball now has two sphere colliders. feel keeps the second, so it is set through this
        // reference rather than looked up.
        SphereCollider feel = ball.AddComponent<SphereCollider>();
        feel.isTrigger = true; feel.radius = 0.6f;
        snowBallI ballI = ball.GetComponent<snowBallI>();
        ballI.partci = PrefabPart("partci", ball, typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
        ballI.partiSmoke = PrefabPart("partiSmoke", ball, typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
        ballI.partiSmoke.emit = false;
        ballI.landing = Prefab("landing");

        GameObject controller = Obj("controller", null, typeof(controllerI), typeof(distributerI), typeof(AudioSource));
        distributerI dist = controller.GetComponent<distributerI>();
        dist.container = container; dist.tree = tree; dist.coins = coins; dist.snowBall = ball; dist.snowBallTar = snowBallTar;
        dist.rocksMy = Prefab("rockMy", typeof(BoxCollider), typeof(rockI));

        // preSets lays ramps and tubes along the course from st to ed; what it lays inside the finish is removed.
        preSets pre = Obj("preSets", null, typeof(preSets)).GetComponent<preSets>();
        // st and ed lie 20 and 100 along the slope, both 2 above it.
        pre.st = Obj("st", null); pre.st.transform.position = onSlope(20, 2);
        pre.ed = Obj("ed", null); pre.ed.transform.position = onSlope(100, 2);
        pre.pos = Obj("pos", null); pre.pos.transform.position = pre.st.transform.position;
        pre.ramp = Prefab("ramp", typeof(BoxCollider), typeof(rockI), typeof(lookatI));
        pre.tube = Prefab("tube", typeof(BoxCollider), typeof(rockI));
        pre.cont = container; pre.spd = 400;
        GameObject finish = Obj("finish", null, typeof(BoxCollider), typeof(Rigidbody));
        finish.tag = "Finish";
        finish.transform.position = pre.ed.transform.position;
        finish.transform.rotation = slope;
        finish.GetComponent<BoxCollider>().isTrigger = true;
        // The finish box is centred on ed, tilted with the slope and 40 deep. Its trigger covers
        // the slope from 80 to 120 along d, and from 10 below ed to 10 above it.
        finish.GetComponent<BoxCollider>().size = new Vector3(40, 20, 40);
        finish.GetComponent<Rigidbody>().isKinematic = true;

        // The UI: title and menus, helmet buttons, points, the win banner and the bank panel (gotoBank).
        GameObject canvas = Obj("Canvas", null, typeof(RectTransform), typeof(gotoBank));
        Func<string, string, GameObject> ui = (n, label) =>
        {
            // A null label gives an Image; any other label gives a Text showing that label.
            GameObject g = Obj(n, canvas, typeof(RectTransform), label == null ? typeof(Image) : typeof(Text));
            if (label != null) g.GetComponent<Text>().text = label;
            return g;
        };
        controllerI ctl = controller.GetComponent<controllerI>();
        ctl.bg = ui("bg", null); ctl.btnBg = ui("btnBg", null);
        ctl.playBtn = ui("playBtn", "Play"); ctl.resBtn = ui("resBtn", "Resume"); ctl.retBtn = ui("retBtn", "Retry"); ctl.nxtBtn = ui("nxtBtn", "Next");
        ctl.helmetRR = ui("helmetRR", null); ctl.helmetGG = ui("helmetGG", null); ctl.helmetBB = ui("helmetBB", null);
        // These casts need RectTransform on the helmet objects, which ui adds to every object it
        // makes.
        ctl.helmetR = (RectTransform)ctl.helmetRR.transform; ctl.helmetG = (RectTransform)ctl.helmetGG.transform; ctl.helmetB = (RectTransform)ctl.helmetBB.transform;
        // The skis and helmet are made by part, so they are children of the hero; the helmet sits
        // 1.7 above the feet.
        ctl.heroAcce = new Renderer[] { part("skis", Vector3.zero, new[] { typeof(MeshRenderer) }).GetComponent<Renderer>() };
        ctl.heroColor = part("helmet", new Vector3(0, 1.7f, 0), new[] { typeof(MeshRenderer) }).GetComponent<Renderer>();
        ctl.acceR = new Texture2D(); ctl.acceG = new Texture2D(); ctl.acceB = new Texture2D();
        ctl.hR = new Texture2D(); ctl.hG = new Texture2D(); ctl.hB = new Texture2D();
        ctl.clickSnd = Prefab("clickSnd", typeof(AudioSource));
        ui("pointsNo", "0").AddComponent<points>();
        GameObject win = ui("win100", null);
        win.AddComponent<win100>().enabled = false;
        win.AddComponent<AudioSource>();
        win.GetComponent<win100>().aa = (RectTransform)win.transform;
        // Scale (0, 0, 1) keeps the banner invisible, and win100 itself starts disabled.
        win.transform.localScale = new Vector3(0, 0, 1);
        BankPanel(canvas);
    }
}
