// The "dashboard" scene: log in or play as guest, the head bar, the pages, the wheel of fortune and the top list.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the whole dashboard in one pass. Each object is made with Obj or Prefab, and its
    /// scripts' public fields are filled in right away. The closing block hands the same objects to
    /// guiMain, checkInternet and getUserS, so the three scripts show and hide one shared set of
    /// panels.
    /// </summary>
    public static void Dashboard()
    {
        // The test runs before Shared(), so it sees only a "currentUser" carried in from an
        // earlier scene, not anything Shared() may create.
        bool fresh = GameObject.Find("currentUser") == null;
        Shared();
        // This one object later goes to the bank page, the wheel, the wheel button, guiMain,
        // checkInternet and getUserS, so replacing it changes the sound for all of them.
        GameObject snd = Prefab("btnSnd", typeof(AudioSource)); // every click and prize sound
        GameObject cam = Obj("Main Camera", null, typeof(Camera));
        cam.tag = "MainCamera";
        // No rotation is set here, so the camera at z -10 faces +z toward the origin, which the
        // game icons below ring.
        cam.transform.position = new Vector3(0, 0, -10);

        // Head bar: currentUserS finds it by name on every load, so it stays active.
        GameObject userName = Obj("userNameDashboard", null, typeof(Text), typeof(userNameS));
        GameObject tickets = Obj("userTickets", null, typeof(Text), typeof(userTicketsS));
        Obj("depositedInbank", null, typeof(Text), typeof(depositedInbankS));
        if (fresh) // the inspector's links; a kept player finds them in OnLevelWasLoaded
        {
            currentUserS cu = GameObject.Find("currentUser").GetComponent<currentUserS>();
            cu.displayCurrentUser = userName;
            cu.userTicketsHeadbar = tickets;
        }
        DashCaption(Obj("nonetconnec", null), "No connection");
        GameObject nonet = NoNetNotice(null);
        Obj("countDown", null, typeof(GUIText), typeof(countDown)).GetComponent<countDown>().userDataArray = new[] { "2", "10", "45" }; // days, hours, minutes

        // Login: typing is `set userData dataInserter inputEmail ...`, the button `send userData validateUser`;
        // `set userData emailValidate toCheck ...` then `key v` checks an address.
        GameObject mainBG = Obj("mainBG", null);
        Obj("playFreeGames", mainBG, typeof(Text), typeof(textPlayFreeGames));
        // DashCaption returns the object it was given, so userInputs is the captioned "userInputs"
        // object itself. It is later passed to showWinnerZoom as userInput, and as canvas to
        // checkInternet and getUserS.
        GameObject userInputs = DashCaption(Obj("userInputs", null), "email | password | Log in");
        GameObject guestBtn = Obj("guestLoginBtn", null, typeof(Text), typeof(textGuestLogin)); // its click: gui guestF
        GameObject load = Obj("loading", null, typeof(GUITexture), typeof(loading));
        loading ld = load.GetComponent<loading>();
        ld.loadingF = load.GetComponent<GUITexture>();
        ld.of = DashCaption(load, "Loading").GetComponent<GUIText>();
        ld.spd = 200;
        GameObject intro = Obj("winnerZoom", null, typeof(RectTransform), typeof(AudioSource), typeof(showWinnerZoom));
        // At zero scale the object draws nothing until its size is raised again. z.aa below is
        // this object's own RectTransform, and that cast needs RectTransform in the component list
        // above.
        intro.transform.localScale = Vector3.zero;
        showWinnerZoom z = intro.GetComponent<showWinnerZoom>();
        z.aa = (RectTransform)intro.transform;
        z.userInput = userInputs;
        z.guestLogin = guestBtn;

        GameObject dashBoard = Hidden(Obj("dashBoard", null));
        GameObject plane = Hidden(Obj("gameSelectionPlane", null, typeof(dashBoardRot)));
        string[] games = { "shootingball", "letfishlive", "skiing", "freerun", "roadster", "tankvelrodex", "waratterror" };
        for (int i = 0; i < games.Length; i++)
        {
            GameObject icon = Obj(games[i] + "Icon", plane, typeof(gamesIcon));
            // The icons stand on a circle of radius 3 at y -2, 0.9 rad apart: i 0 gives (0, -2,
            // 3), i 1 about (2.35, -2, 1.86). Seven steps reach 5.4 rad, so the gap from the last
            // icon back to the first is about 0.88 rad, close to the same spacing.
            icon.transform.position = new Vector3(3 * Mathf.Sin(i * 0.9f), -2, 3 * Mathf.Cos(i * 0.9f));
            icon.GetComponent<gamesIcon>().tar = cam;
            icon.GetComponent<gamesIcon>().d = 5;
        }

        // The shared helpers: the frame rate, sized by the screen's width; the games' 50 tickets (`send s1Points addP`);
        // the spawner: a cursor on the "Plane" under the mouse, shown after 2 s, where the left button places the chosen
        // prefab (Space and Up pick the next, Down the one before): a spark, debris thrown up, a coin that rises spinning.
        GameObject fps = Obj("fps", null, typeof(GUIText), typeof(frame), typeof(textSize));
        fps.GetComponent<textSize>().size = 40;
        Obj("s1Points", null, typeof(s1Points));
        GameObject ground = Obj("Plane", null, typeof(BoxCollider));
        ground.transform.position = new Vector3(0, -4, 10);
        // The box is 40 by 0.1 by 40 around (0, -4, 10). It spans x -20 to 20 and z -10 to 30,
        // with its top near y -3.95.
        ground.GetComponent<BoxCollider>().size = new Vector3(40, 0.1f, 40);
        GameObject spawner = Obj("spawner", null, typeof(GUIText), typeof(Raycast), typeof(activateWithDelay));
        Raycast ray = spawner.GetComponent<Raycast>();
        // Chained assignment: one hidden cursor object is both what Raycast moves and what
        // activateWithDelay turns on.
        ray.moveThis = spawner.GetComponent<activateWithDelay>().activateThis = Hidden(Obj("cursor", null));
        ray.writeThis = spawner.GetComponent<GUIText>();
        GameObject spark = Prefab("spark", typeof(ts), typeof(SphereCollider), typeof(Rigidbody));
        // Read right to left: isKinematic is set to true and that same true goes to isTrigger, so
        // a spark neither falls nor pushes anything.
        spark.GetComponent<SphereCollider>().isTrigger = spark.GetComponent<Rigidbody>().isKinematic = true;
        GameObject debris = Prefab("debris", typeof(moveThisAdvanced), typeof(destroyThisTimed));
        moveThisAdvanced thrown = debris.GetComponent<moveThisAdvanced>();
        thrown.translationSpeedY = 4;
        thrown.translationSpeedXRnd = thrown.translationSpeedZRnd = 4;
        thrown.dampening = 0.95f;
        GameObject coin = Prefab("coin", typeof(moveThis), typeof(rotateThis), typeof(destroyThisTimed));
        coin.GetComponent<rotateThis>().rotationSpeedX = 0;
        coin.GetComponent<rotateThis>().rotationSpeedY = 180;
        coin.GetComponent<destroyThisTimed>().destroyTime = 2;
        // The array order is the order that Space, Up and Down step through: index 0 spark, 1
        // debris, 2 coin.
        ray.createThis = new[] { spark, debris, coin };

        // The menu and pages; hit areas (x, y) are where guiMain.androidF takes a touch.
        GameObject gui = Obj("gui", null, typeof(guiMain));
        guiMain g = gui.GetComponent<guiMain>();
        g.mainBtns = Hidden(Obj("mainBtns", null));
        // DashPane turns (20, 400) into a 160 by 50 inset covering x 20 to 180 and y 400 to 450.
        // The five main buttons step down by 70 pixels, leaving 20-pixel gaps between them.
        g.m1_bank = DashPane("m1_bank", g.mainBtns, "Bank", 20, 400);
        g.m2_prize = DashPane("m2_prize", g.mainBtns, "Prizes", 20, 330);
        g.m3_free = DashPane("m3_free", g.mainBtns, "Free stuff", 20, 260);
        g.m4_how = DashPane("m4_how", g.mainBtns, "How it works", 20, 190);
        g.m5_pos = DashPane("m5_pos", g.mainBtns, "Top 100", 20, 120);
        g.back = Hidden(DashPane("back", null, "Back", 20, 20));
        g.register = Hidden(DashPane("register", null, "Register", 320, 330));
        g.howitworks = Hidden(DashPane("howitworks", null, "How it works", 320, 260));
        g.contestRules = Hidden(DashPane("contestRules", null, "Contest rules", 320, 190));
        // With no x and y, DashPane leaves pixelInset unset, so this panel and the others made the
        // same way get no hit area here.
        g.contestRulesText = Hidden(DashPane("contestRulesText", null, "Contest rules: the most tickets win"));
        g.howitworks_grp_p = Hidden(Obj("howitworks_grp_p", null));
        // There are four slots, but only three hold DashPane panels. The fourth is a Text with
        // textHow, so code walking the array cannot count on a GUITexture in every slot.
        g.howitworks_grp = new GameObject[4];
        for (int i = 0; i < 3; i++)
            g.howitworks_grp[i] = DashPane("how" + (i + 1), g.howitworks_grp_p, "How it works " + (i + 1) + "/4");
        g.howitworks_grp[3] = Obj("how4", g.howitworks_grp_p, typeof(Text), typeof(textHow));
        // Hides slots 1 to 3, leaving how1 the only page of the group not hidden.
        for (int i = 1; i < 4; i++) Hidden(g.howitworks_grp[i]);
        g.nextBtn = DashPane("nextBtn", g.howitworks_grp_p, "Next", 620, 20);
        g.alreadyLoggedIn = Hidden(DashPane("alreadyLoggedIn", null, "You are already logged in", 320, 120));
        g.InvalidIDPASS = Hidden(DashPane("InvalidIDPASS", null, "Invalid email or password", 320, 400));
        g.loginAsGuestBG = Hidden(DashPane("loginAsGuestBG", null, "Guests win no tickets"));
        g.loginAsGuestTxrBtn = Hidden(DashPane("loginAsGuestTxrBtn", null, "Play as guest", 600, 260));
        g.usernew = Hidden(DashPane("usernew", null, "Welcome! 2000 tickets to start"));
        g.userold = Hidden(DashPane("userold", null, "Welcome back"));
        g.prizePage = Hidden(DashPane("prizePage", null, "Prizes"));

        g.bankPage = Hidden(Obj("bankPage", null, typeof(bankS)));
        bankS bank = g.bankPage.GetComponent<bankS>();
        // The bank buttons are made without x and y, so none of them gets a pixelInset here.
        bank.dep100 = DashPane("dep100", g.bankPage, "Deposit 100");
        bank.dep500 = DashPane("dep500", g.bankPage, "Deposit 500");
        bank.dep10000 = DashPane("dep10000", g.bankPage, "Deposit 10000");
        bank.wid100 = DashPane("wid100", g.bankPage, "Withdraw 100");
        bank.wid500 = DashPane("wid500", g.bankPage, "Withdraw 500");
        bank.wid10000 = DashPane("wid10000", g.bankPage, "Withdraw 10000");
        bank.wireTransBG = Hidden(DashPane("wireTransBG", g.bankPage, "Wire transfer"));
        bank.transferSecs = DashPane("transferSecs", bank.wireTransBG, "Transfer in progress");
        bank.btn = snd;
        Obj("balance", g.bankPage, typeof(Text), typeof(balanceNS));

        g.top100 = Hidden(Obj("top100", null, typeof(topPlayers), typeof(getTopPlayers)));
        Obj("top100Title", g.top100, typeof(Text), typeof(textTop100players));
        // Names and scores get two separate Text objects under top100, which getTopPlayers reaches
        // through these fields.
        g.top100.GetComponent<getTopPlayers>().names = Obj("names", g.top100, typeof(Text));
        g.top100.GetComponent<getTopPlayers>().scores = Obj("scores", g.top100, typeof(Text));

        g.freeStuf = Hidden(Obj("freeStuff", null, typeof(freeStuff)));
        availableAdd ads = Obj("availableAdd", g.freeStuf, typeof(Text), typeof(availableAdd)).GetComponent<availableAdd>();
        ads.noofAdds = 3;
        ads.watchBtn = DashCaption(Obj("watchBtn", g.freeStuf, typeof(Button)), "Watch an ad for tickets");

        // The wheel: the arrow turns about y, its tip touches the segments' triggers around it.
        g.wheelGrp = Hidden(Obj("wheelGrp", null));
        g.wheelCanvas = Hidden(Obj("wheelCanvas", null));
        GameObject arrow = Obj("arrow", g.wheelGrp, typeof(Rigidbody), typeof(SphereCollider), typeof(wheel));
        arrow.transform.position = new Vector3(0, 3, 0);
        arrow.GetComponent<Rigidbody>().useGravity = false;
        arrow.GetComponent<Rigidbody>().angularDrag = 0.5f; // stops after one to two turns
        // The collider is a 0.05-radius sphere one unit out along the arrow's local forward, so
        // only that tip meets the segment triggers. With no gravity, the arrow stays at y 3.
        arrow.GetComponent<SphereCollider>().center = Vector3.forward;
        arrow.GetComponent<SphereCollider>().radius = 0.05f;
        string[] segments = { "s0", "s100", "s200", "s500", "s1000", "s2000", "s10000", "sSpin" };
        for (int i = 0; i < segments.Length; i++)
        {
            GameObject s = Obj(segments[i], g.wheelGrp, typeof(SphereCollider));
            s.GetComponent<SphereCollider>().isTrigger = true;
            s.GetComponent<SphereCollider>().radius = 0.45f;
            // Eight segments sit at pi/4 steps on a unit circle at the arrow's height. i 0 is at
            // (0, 3, 1), exactly where the unturned arrow's tip is, and i 2 is at (1, 3, 0).
            // Neighbouring centres are 2 sin(pi/8), about 0.77, apart and each trigger reaches
            // 0.45, so adjacent ones overlap by about 0.13 and the tip can touch two at a
            // boundary.
            s.transform.position = new Vector3(Mathf.Sin(i * Mathf.PI / 4), 3, Mathf.Cos(i * Mathf.PI / 4));
        }
        wheel w = arrow.GetComponent<wheel>();
        w.aew = arrow;
        w.wheelGrp = g.wheelGrp;
        w.currentLucCanvas = g.wheelCanvas;
        w.spd1 = 2;
        w.wheelTicketsSnd = snd;
        RectTransform[] labels = new RectTransform[7];
        for (int i = 0; i < 7; i++)
        {
            // Labels are named from segments 0 to 6: i 0 becomes "zero", i 1 turns "s100" into
            // "ss100", and i 6 gives "ss10000". "sSpin", at index 7, gets no label.
            labels[i] = (RectTransform)Obj(i == 0 ? "zero" : "ss" + segments[i].Substring(1), g.wheelCanvas, typeof(RectTransform)).transform;
            labels[i].localScale = Vector3.zero;
        }
        w.zero = labels[0]; w.ss100 = labels[1]; w.ss200 = labels[2]; w.ss500 = labels[3]; w.ss1000 = labels[4]; w.ss2000 = labels[5]; w.ss10000 = labels[6];
        GameObject wb = Obj("wheelBtn", g.wheelGrp, typeof(AudioSource), typeof(SpriteRenderer), typeof(BoxCollider), typeof(wheelBtn));
        wheelBtn b = wb.GetComponent<wheelBtn>();
        // The button's wheelArrow and wheel fields both get the arrow, and w.btn below gives the
        // wheel the button, so each can reach the other.
        b.wheelArrow = b.wheel = arrow;
        b.spriteImageNor = new Sprite();
        b.spriteImagePrs = new Sprite();
        b.reSpinSnd = b.btn = snd;
        b.wheelText = Obj("wheelText", g.wheelCanvas, typeof(Text));
        b.wheelText.GetComponent<Text>().text = "Tap the button: a spin costs 1000 tickets";
        w.btn = wb;

        GameObject checkNet = Obj("checkNet", null, typeof(checkInternet));
        checkInternet ci = checkNet.GetComponent<checkInternet>();
        ci.nointernet = Hidden(DashPane("nointernet", null, "No internet connection"));
        ci.offline = Hidden(DashPane("offline", null, "Play offline")); // its click: checkNet playOfflineF

        // All five scripts sit on "userData", so the login commands address this object by name
        // plus a component name such as dataInserter or emailValidate.
        GameObject userData = Obj("userData", null, typeof(getUserS), typeof(getUser4mNet), typeof(dataInserter), typeof(depositMinus), typeof(emailValidate));
        getUserS u = userData.GetComponent<getUserS>();

        g.dimmer = u.dimmer = Hidden(Obj("dimmer", null));
        g.nonetImg = nonet;
        // From here, chained assignments hand identical objects to guiMain (g), checkInternet (ci)
        // and getUserS (u). The classes name some of them differently: userInputs is canvas in ci
        // and u, and the guest button is guestLoginBtn in g but guestloginBtn in the others.
        // Changing one link means changing it in every chain.
        g.dashBoard = ci.dashBoard = dashBoard;
        g.mainBG = ci.mainBG = u.mainBG = mainBG;
        ci.mainBtns = u.mainBtns = g.mainBtns;
        g.displayCurrentUser = userName;
        g.checkNet = checkNet;
        g.userInputs = ci.canvas = u.canvas = userInputs;
        g.guestLoginBtn = ci.guestloginBtn = u.guestloginBtn = guestBtn;
        g.btn = ci.btn = u.btn = snd;
        ci.userData = userData;
        ci.loading = load;
        ci.guiMain = u.guimain = gui;
        u.usernewTxr = g.usernew;
        u.useroldTxr = g.userold;
        u.gameSelectionPlane = plane;
        u.InalidIDPASS = g.InvalidIDPASS;
        u.bank = g.bankPage;
        u.wheelCanvas = g.wheelCanvas;
        u.wheelGrp = g.wheelGrp;
    }

    /// <summary>A GUITexture panel or button with its words; x, y place a button's hit area (160 x 50 pixels).</summary>
    static GameObject DashPane(string name, GameObject parent, string caption, float x = 0, float y = 0)
    {
        // The inset is set only when x or y is non-zero, so (0, 0) means no hit area. Back at (20,
        // 20) gets Rect(20, 20, 160, 50), while a pane given no position keeps whatever inset its
        // GUITexture starts with.
        GameObject go = DashCaption(Obj(name, parent, typeof(GUITexture)), caption);
        if (x != 0 || y != 0) go.GetComponent<GUITexture>().pixelInset = new Rect(x, y, 160, 50);
        return go;
    }

    /// <summary>The words an art placeholder shows, as a GUIText.</summary>
    static GameObject DashCaption(GameObject go, string caption)
    {
        // Returns the object it was given, so calls nest inside Obj and inside assignments.
        go.AddComponent<GUIText>().text = caption;
        return go;
    }
}
