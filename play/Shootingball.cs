// The "shootingball" scene: a bubble shooter seen from above (x right, z up the screen, balls at y 0).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static readonly string[] BallMeshes = { "redP", "greenP", "blueP", "yellowP" };
    public const int LevelRows = 12, LevelCols = 10;

    /// <summary>
    /// A grid site: rows from the top (z 10) down, odd rows shifted half a ball. Rows are 0.87 apart, so no two
    /// sites are under 1 apart: notsame moves the ball on to every further slot within 1 of where it is.
    /// </summary>
    public static Vector3 Site(int row, int col) { return new Vector3(-4.5f + col + (row % 2) * 0.5f, 0, 10 - 0.87f * row); }

    /// <summary>Ball rows of the level pair for scene n; the three birds sit in the middle of the last of them.</summary>
    public static int BallRows(int n) { return 4 + (n - 1) / 4; }
    public static bool BirdSite(int n, int row, int col) { return row == BallRows(n) - 1 && (col == 2 || col == 4 || col == 6); }

    public static void Shootingball()
    {
        Shared();
        NoNetNotice(null);
        GameObject cam = Obj("Main Camera", null, typeof(Camera));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 20, 4);
        cam.transform.eulerAngles = new Vector3(90, 0, 0);
        Camera c = cam.GetComponent<Camera>();
        c.orthographic = true;
        c.orthographicSize = 7;

        Obj("interScene", null, typeof(interSceneB)).GetComponent<interSceneB>().scene = 1;
        Obj("gui", null);

        // UI: score, buttons, the bank panel and the win banner.
        GameObject canvas = Obj("Canvas", null, typeof(gotoBank));
        GameObject pointsNo = Label("pointsNo", canvas, "0");
        pointsNo.AddComponent<points>();
        GameObject dimmer = Obj("dimmer", canvas);
        GameObject playBtn = Label("playBtn", canvas, "Play"), resBtn = Label("resBtn", canvas, "Resume"), retBtn = Label("retBtn", canvas, "Retry"),
            nxtBtn = Label("nxtBtn", canvas, "Next"), btnBg = Obj("btnBg", canvas);
        gotoBank bank = canvas.GetComponent<gotoBank>();
        bank.settings = Label("settings", canvas, "Bank");
        bank.dimmer = dimmer;
        bank.points2sendObj = Hidden(Label("points2send", canvas, ""));
        bank.txt = Hidden(Label("txt", canvas, "Send your points to the bank?"));
        bank.mp = Hidden(Label("mp", canvas, "Send"));
        bank.exit = Hidden(Label("exit", canvas, "Close"));
        GameObject win = Obj("win100", canvas, typeof(RectTransform), typeof(AudioSource), typeof(win100));
        win.transform.localScale = new Vector3(0, 0, 1);
        win.GetComponent<win100>().aa = (RectTransform)win.transform;
        win.GetComponent<win100>().enabled = false;

        // Cannon, hero, the ball in hand and the basket with the next ball.
        GameObject hero = At(Obj("hero", null, typeof(heroB)), 0, -1.5f);
        heroB h = hero.GetComponent<heroB>();
        h.can = At(Obj("can", null, typeof(Animation)), 0, -1.5f);
        h.initialBallSnd = Prefab("initialBallSnd", typeof(AudioSource));
        h.beforeBallSnd = Prefab("beforeBallSnd", typeof(AudioSource));
        GameObject[] shots = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            shots[i] = Prefab("ball" + "RGBY"[i], typeof(Rigidbody), typeof(SphereCollider), typeof(MeshFilter), typeof(MeshRenderer), typeof(initialBallB));
            shots[i].tag = "rgby"[i].ToString();
            shots[i].GetComponent<Rigidbody>().useGravity = false;
            shots[i].GetComponent<SphereCollider>().isTrigger = true;
            shots[i].GetComponent<MeshFilter>().sharedMesh = new Mesh { name = BallMeshes[i] };
        }
        h.initialBall = (GameObject)Object.Instantiate(shots[0], hero.transform.position, Quaternion.identity);
        Box(At(Obj("basket", null), -3, -1.5f), 1.5f, 1.5f, false).layer = 18;   // heroB's swap ray sees layer 18 only
        At(Obj("beforeBall", null, typeof(MeshFilter), typeof(MeshRenderer), typeof(beforeBallB)), -3, -1.5f).GetComponent<beforeBallB>().balls = shots;

        // The aiming plane under the balls (top face at y 0), the top limit, the bottom line and the eraser below it.
        Box(At(Obj("bgTrig", null), new Vector3(0, -0.5f, 5.75f)), 11, 10.5f, true);
        Box(At(Obj("colliderApplier", null), 0, 12), 100, 1, true);
        Box(At(Obj("colliderApplierBtm", null, typeof(colliderApplierBtmB)), 0, 0), 20, 0.5f, true);
        GameObject eraser = Box(At(Obj("eraser", null, typeof(Rigidbody), typeof(eraserB)), 0, -4), 40, 1, true);
        eraser.GetComponent<Rigidbody>().useGravity = false;
        eraserB e = eraser.GetComponent<eraserB>();
        e.spd = 10;
        e.mat = new Material();
        e.eraserSnd = Prefab("eraserSnd", typeof(AudioSource));
        e.loseSnd = Prefab("loseSnd", typeof(AudioSource));

        // Where freed birds fly and coins go, both at the side of the field; the coin template, off the field.
        At(Obj("clockHouse", null, typeof(SphereCollider)), -9, 9).GetComponent<SphereCollider>().isTrigger = true;
        GameObject target = Box(At(Obj("dollarsTarget", null, typeof(Rigidbody)), 9, 9), 1, 1, true);
        target.GetComponent<Rigidbody>().isKinematic = true;
        GameObject coins = At(Obj("coins", null, typeof(SphereCollider), typeof(coinsB)), 0, -20);
        coins.GetComponent<coinsB>().enabled = false;
        coins.GetComponent<coinsB>().coin2points = Prefab("coin2points");
        At(Obj("gridDef", null), 0, -20).tag = "c";
        foreach (string snd in new[] { "hitSame", "hitOther", "hitBird", "hitSameFall" }) Obj(snd, null, typeof(AudioSource));

        // Levels come in pairs under ballsP (scramble enables levels[2n-1] and levels[2n] for scene n): the first
        // holds the colour balls it shuffles, the second the three birds and the free slots ("c") below the balls.
        GameObject ballsP = Obj("ballsP", null, typeof(ballsB));
        ballsP.GetComponent<ballsB>().spd = 0.05f;
        scramble s = Obj("scramble", null, typeof(scramble)).GetComponent<scramble>();
        s.levels = new GameObject[33];
        for (int n = 1; n <= 16; n++)
        {
            GameObject colours = s.levels[2 * n - 1] = Hidden(Obj("level" + (2 * n - 1), ballsP));
            GameObject rest = s.levels[2 * n] = Hidden(Obj("level" + 2 * n, ballsP));
            for (int row = 0; row < LevelRows; row++)
                for (int col = 0; col < LevelCols; col++)
                {
                    if (row >= BallRows(n)) At(Obj("c", rest), Site(row, col)).tag = "c";
                    else if (BirdSite(n, row, col)) GridBall(rest, "k", Site(row, col));
                    else GridBall(colours, "rgby"[(col + 2 * row + n) % 4].ToString(), Site(row, col));
                }
        }
        s.chil = new GameObject[BallRows(16) * LevelCols];
        s.chil1 = new GameObject[BallRows(16) * LevelCols];

        // The title: leaves that fall away on Play, the house and the clock bird behind them.
        GameObject controller = Obj("controller", null, typeof(AudioSource), typeof(controllerB), typeof(newBallB));
        controllerB cb = controller.GetComponent<controllerB>();
        cb.titleBG = true;
        cb.playBtn = playBtn; cb.resBtn = resBtn; cb.retBtn = retBtn; cb.nxtBtn = nxtBtn; cb.btnBg = btnBg; cb.dimmer = dimmer;
        cb.hero = hero;
        cb.playHouse = Obj("playHouse", null);
        cb.clockBird = Obj("clockBird", null);
        cb.buttonSnd = Prefab("buttonSnd", typeof(AudioSource));
        cb.leafsFall = new[] { Obj("fallingLfsL_Trig", null, typeof(Animation), typeof(fallingLfsB)), Obj("fallingLfsR", null, typeof(Animation), typeof(fallingLfsB)) };
        cb.leafsFall[1].GetComponent<fallingLfsB>().iamtop = true;
    }

    static GameObject Label(string name, GameObject parent, string text)
    {
        GameObject go = Obj(name, parent, typeof(RectTransform), typeof(Text));
        go.GetComponent<Text>().text = text;
        return go;
    }

    static GameObject At(GameObject go, float x, float z) { return At(go, new Vector3(x, 0, z)); }
    static GameObject At(GameObject go, Vector3 p) { go.transform.position = p; return go; }

    /// <summary>A flat box collider of w by d on the x-z plane, one unit high.</summary>
    static GameObject Box(GameObject go, float w, float d, bool trigger)
    {
        BoxCollider b = go.AddComponent<BoxCollider>();
        b.size = new Vector3(w, 1, d);
        b.isTrigger = trigger;
        return go;
    }

    /// <summary>A ball held in the grid: kinematic, a trigger of radius 0.5 on layer 8, named as a prefab copy.</summary>
    static void GridBall(GameObject level, string tag, Vector3 at)
    {
        GameObject b = At(Obj(tag + "(Clone)", level, typeof(Rigidbody), typeof(SphereCollider), typeof(MeshRenderer)), at);
        b.tag = tag;
        b.layer = 8;
        b.GetComponent<Rigidbody>().isKinematic = true;
        b.GetComponent<SphereCollider>().isTrigger = true;
    }
}
