using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The dashboard's jobs, run through play/'s commands against the game server stand-in.</summary>
public class DashboardTests : SceneTest
{
    /// <summary>
    /// These are the wheel's seven prize segments. WheelSpinsForTickets disables their colliders so
    /// the first spin can stop only on the respin segment, then enables them again for the second
    /// spin.
    /// </summary>
    static readonly string[] prizes = { "s0", "s100", "s200", "s500", "s1000", "s2000", "s10000" };

    string Login(string email, string password)
    {
        // Waits 4.5 s so the intro is over and the login inputs are active
        // (IntroLoadingTextsAndCountdown finds them active by 3.8 s). It then fills both fields,
        // submits, and allows 0.1 s for the reply before taking the show text.
        return Do("wait 4.5", "set userData dataInserter inputEmail " + email, "set userData dataInserter inputPassword " + password, "send userData validateUser", "wait 0.1", "show");
    }

    /// <summary>The player's record on the server: id;email;password;tickets;deposit;money;process, or null.</summary>
    static string Row(string email)
    {
        // The server's list arrives as one flat run of fields split on ';'. A record is therefore
        // found by its email and read as the id before it plus the six fields from the email on.
        string[] items = new WWW("http://www.gameserver.example/unityusers.php").text.Split(';');
        int k = Array.IndexOf(items, email);
        // Taking 7 fields from k - 1 yields exactly
        // id;email;password;tickets;deposit;money;process. An address not in the list gives an
        // index of -1 and so null.
        return k < 0 ? null : string.Join(";", items.Skip(k - 1).Take(7));
    }

    /// <summary>
    /// A missing object counts as inactive, so a destroyed or never-built object makes this false
    /// instead of throwing.
    /// </summary>
    static bool Active(string name) { GameObject g = Obj(name); return g != null && g.activeInHierarchy; }

    [Fact]
    public void KnownPlayerLogsIn()
    {
        Online();
        Start("dashboard");
        string shown = Login("carol@example.com", "carol3");
        Assert.Contains("userNameDashboard: carol@example.com", shown);
        Assert.Contains("userTickets: 12750", shown);
        // A successful login replaces the login view (mainBG and userInputs) with the menu buttons
        // and the game selection plane.
        Assert.True(Active("mainBtns") && Active("gameSelectionPlane"));
        Assert.False(Active("mainBG") || Active("userInputs"));
    }

    [Fact]
    public void WrongPasswordThenRetry()
    {
        Online();
        Start("dashboard");
        string shown = Login("bob@example.com", "bob3");
        Assert.Contains("InvalidIDPASS: Invalid email or password", shown);
        // Dropping carriage returns lets the check see the name line end right after its label on
        // any line-ending convention, which means no name was set after the refused login.
        Assert.Contains("userNameDashboard: \n", shown.Replace("\r", ""));
        // After ii is sent to gui, only the password is typed again, so the email field must still
        // hold the address entered before.
        shown = Do("send gui ii", "set userData dataInserter inputPassword bob2", "send userData validateUser", "wait 0.1", "show");
        Assert.DoesNotContain("InvalidIDPASS", shown);
        Assert.Contains("userNameDashboard: bob@example.com", shown);
        Assert.Contains("userTickets: 2000", shown);
    }

    [Fact]
    public void ATouchOnTheNoticeLetsANewAddressRegister()
    {
        Online();
        Start("dashboard");
        Assert.Contains("InvalidIDPASS: Invalid email or password", Login("bob@example.com", "bob3"));
        // This touch lands on the refusal notice; the assertion below requires it to hide the
        // notice and bring back the inputs.
        Do("touch 400 425");
        Assert.True(Active("userInputs") && !Active("InvalidIDPASS"));
        string shown = Do("set userData dataInserter inputEmail zoe@example.com", "set userData dataInserter inputPassword zoe9", "send userData validateUser", "wait 0.1", "show");
        Assert.Contains("userNameDashboard: zoe@example.com", shown);
        // The new record gets id 6, after the five players that TopPlayersComeFromTheServer lists.
        // It starts with 2000 tickets and zeros for deposit, money and process.
        Assert.Equal("6;zoe@example.com;zoe9;2000;0;0;0", Row("zoe@example.com"));
    }

    [Fact]
    public void MalformedEmailIsTurnedAway()
    {
        Online();
        Start("dashboard");
        string shown = Login("bob.example.com", "bob2");
        Assert.Contains("InvalidIDPASS: Invalid email or password", shown);
        Assert.False(Active("userInputs") || Active("mainBtns"));
        // An address without '@' is refused before it reaches the server, so Row finds no record
        // for it.
        Assert.Null(Row("bob.example.com"));
    }

    [Fact]
    public void EmptyLoginIsTurnedAway()
    {
        Online();
        Start("dashboard");
        string shown = Do("wait 4.5", "send userData validateUser", "wait 0.1", "show");
        Assert.Contains("InvalidIDPASS: Invalid email or password", shown);
        // An exception in a script is only logged (World.Call catches it) and play goes on. The
        // log is therefore searched to prove empty fields are refused by the message and not by a
        // thrown error.
        Assert.DoesNotContain(Debug.log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void NewEmailIsRegisteredWith2000Tickets()
    {
        Online();
        Start("dashboard");
        string shown = Login("zoe@example.com", "zoe9");
        Assert.Contains("userNameDashboard: zoe@example.com", shown);
        Assert.Contains("userTickets: 2000", shown);
        Assert.Contains("usernew: Welcome! 2000 tickets to start", shown);
        // The same new-address path as the notice test, reached directly: the record and the
        // welcome text both show the 2000 starting tickets.
        Assert.Equal("6;zoe@example.com;zoe9;2000;0;0;0", Row("zoe@example.com"));
    }

    [Fact]
    public void GuestPlays()
    {
        Online();
        Start("dashboard");
        string shown = Do("wait 4", "send gui guestF", "touch 650 280", "show"); // touch: "Play as guest"
        Assert.Contains("userNameDashboard: Guest", shown);
        Assert.True(Active("mainBtns") && Active("dashBoard"));
        Assert.False(Active("loginAsGuestBG") || Active("userInputs") || Active("mainBG"));
    }

    [Fact]
    public void NoServerOffersOfflinePlay()
    {
        // No Online call here, so no server answers, and the scene must offer offline play once
        // its intro ends.
        Start("dashboard");
        string shown = Do("wait 4.5", "show");
        Assert.Contains("nointernet: No internet connection", shown);
        Assert.Contains("offline: Play offline", shown);
        // The loading image must be gone so the player is not left waiting on a screen that will
        // never load.
        Assert.False(Active("loading"));
        shown = Do("send checkNet playOfflineF", "show");
        Assert.DoesNotContain("nointernet", shown);
        Assert.True(Active("mainBtns") && Active("dashBoard"));
    }

    [Fact]
    public void WatchdogMarksOnlineAndOffline()
    {
        Online();
        Start("dashboard");
        guiMain gui = Obj("gui").GetComponent<guiMain>();
        // 5.5 s allows the watchdog's first check after the intro. Each later 11 s wait gives it
        // time to notice the server stopping or coming back.
        Do("wait 5.5");
        Assert.True(gui.isNet);
        Assert.False(Active("nonetconnec"));
        server.Stop();
        Do("wait 11");
        Assert.False(gui.isNet);
        Assert.True(Active("nonetconnec"));
        Online();
        Do("wait 11");
        Assert.True(gui.isNet);
        Assert.False(Active("nonetconnec"));
    }

    [Fact]
    public void PagesOpenAndBackClosesThem()
    {
        Online();
        Start("dashboard");
        Login("alice@example.com", "alice1");
        // Menu buttons by touch: bank, prizes, free stuff, top 100; then Back.
        foreach (var page in new[] { ("420", "bankPage"), ("350", "prizePage"), ("280", "freeStuff"), ("140", "top100") })
        {
            Do("touch 100 " + page.Item1);
            Assert.True(Active(page.Item2) && Active("back"), page.Item2);
            // While a page is open the menu buttons are hidden, and Back must bring them back.
            Assert.False(Active("mainBtns"));
            Do("touch 100 40");
            Assert.False(Active(page.Item2), page.Item2);
            Assert.True(Active("mainBtns"));
        }
        Do("touch 100 210", "touch 400 280");          // how it works, its pages
        Assert.True(Active("how1"));
        Do("touch 700 40");                            // next
        Assert.True(Active("how2") && !Active("how1"));
        Do("touch 100 40", "touch 400 210");           // back, contest rules
        Assert.True(Active("contestRulesText") && !Active("howitworks_grp_p"));
        Do("touch 100 40", "touch 400 350");           // back, register: already logged in
        Assert.True(Active("alreadyLoggedIn"));
        Do("touch 400 140", "touch 100 40");           // close it, back to the menu
        Assert.False(Active("alreadyLoggedIn") || Active("register"));
        Assert.True(Active("mainBtns"));
        // Offline, free stuff and top 100 show the no-net image instead.
        Do("set gui guiMain isNet False", "touch 100 280");
        Assert.False(Active("freeStuff"));
        Assert.True(Obj("nonetimageBtnTch").GetComponent<UnityEngine.UI.Image>().enabled);
    }

    [Fact]
    public void TopPlayersComeFromTheServer()
    {
        Online();
        Start("dashboard");
        // After 4.5 s for the fetch, names and scores come sorted by tickets, highest first. Each
        // entry is followed by " | ", so both lists end with a separator.
        string shown = Do("wait 5.5", "send gui oo", "wait 4.5", "show");
        Assert.Contains("names: carol@example.com | alice@example.com | erin@example.com | bob@example.com | dave@example.com | ", shown);
        Assert.Contains("scores: 12750 | 5400 | 3300 | 2000 | 800 | ", shown);
    }

    [Fact]
    public void WheelSpinsForTickets()
    {
        Online();
        WWWForm form = new WWWForm(); // test-only: alice starts with 1500 tickets
        form.AddField("useridPost", "1");
        form.AddField("userticketsPost", 1500);
        // The form is posted straight to the server before the scene starts, so the login below
        // reads the 1500 tickets.
        new WWW("http://www.gameserver.example/unityupdatetickets.php", form);
        Start("dashboard");
        Login("alice@example.com", "alice1");
        Do("send userData wheelOPenF");
        Assert.True(Active("wheelGrp") && !Active("mainBtns"));
        wheel arrow = Obj("arrow").GetComponent<wheel>();
        wheelBtn button = Obj("wheelBtn").GetComponent<wheelBtn>();
        // Test-only: the arrow can stop only on the respin segment.
        foreach (string s in prizes) Obj(s).GetComponent<Collider>().enabled = false;
        // The first spin takes 1000 of the 1500 tickets: the record shows 500 left and a deposit
        // of 3000 right after the click, and the button is locked while the wheel turns.
        Do("click 400 240", "wait 0.1");
        Assert.False(button.canbtn);
        Assert.Equal("1;alice@example.com;alice1;500;3000;0;0", Row("alice@example.com"));
        // 14 s covers the whole spin and its stop, after which the button is free again.
        Do("wait 14");
        Assert.Equal("sSpin", arrow.currentLuck.name);
        Assert.True(button.canbtn);
        foreach (string s in prizes) Obj(s).GetComponent<Collider>().enabled = true;
        // With the prizes back and respin switched off, the second spin must land on a prize.
        Obj("sSpin").GetComponent<Collider>().enabled = false;
        string shown = Do("click 400 240", "wait 14", "show"); // below 1000 tickets: paid from the deposit
        string label = arrow.currentLuckNo.name; // the prize label of the segment it stopped on
        // A label of "zero" means no prize. Otherwise the tickets won are the label read from its
        // third character on.
        int won = label == "zero" ? 0 : int.Parse(label.Substring(2));
        Assert.Contains("userTickets: " + (500 + won), shown);
        // The tickets become 500 plus the prize, and the deposit falls from 3000 to 2000 because
        // 500 is below the 1000 a spin takes from tickets.
        Assert.Equal("1;alice@example.com;alice1;" + (500 + won) + ";2000;0;0", Row("alice@example.com"));
        // After this spin the wheel group is destroyed and the menu comes back.
        Assert.Null(Obj("wheelGrp"));
        Assert.True(Active("mainBtns"));
    }

    [Fact]
    public void BankPage()
    {
        Online();
        Start("dashboard");
        Login("dave@example.com", "dave4");
        // The dashboard is reloaded and its intro waited out again, so the bank's figure of 1000
        // must come from the logged-in player carried over the load.
        string shown = Do("load dashboard", "wait 4.5", "touch 100 420", "show"); // back on the dashboard, bank
        Assert.Contains("depositedInbank: 1000", shown);
        // The bank page opens on deposits, with the dep buttons shown and the wid ones hidden.
        // widr and depo swap between the two views.
        Assert.True(Active("dep100") && !Active("wid100"));
        Do("send bankPage widr");
        Assert.True(Active("wid10000") && !Active("dep10000"));
        Do("send bankPage wireTransBGShow");
        Assert.True(Active("transferSecs"));
        Do("send bankPage wireTransBGHide", "send bankPage depo");
        Assert.True(Active("dep500") && !Active("wid500") && !Active("wireTransBG"));
    }

    [Fact]
    public void GamePointsBecomeTickets()
    {
        Online();
        Start("dashboard");
        Login("alice@example.com", "alice1");
        // 350 game points are put on the carried-over updateTickets before the dashboard reloads.
        // They are added to the 5400 tickets to give 5750, then zeroed so they are not counted
        // again.
        string shown = Do("set currentUser updateTickets game2dashboard 350", "load dashboard", "wait 4.5", "show");
        Assert.Contains("userNameDashboard: alice@example.com", shown);
        Assert.Contains("userTickets: 5750", shown);
        Assert.StartsWith("1;alice@example.com;alice1;5750;", Row("alice@example.com"));
        Assert.Equal(0, Obj("currentUser").GetComponent<updateTickets>().game2dashboard);
    }

    [Fact]
    public void RoadsterLetfishliveAndFreerunPointsGoToTheBank()
    {
        Online();
        Start("dashboard");
        Login("alice@example.com", "alice1");
        // The player's starting tickets, as the top-players list shows them; each game's points
        // are added to this running total.
        int tickets = 5400;
        string[][] games = {
            new[] { "load roadster", "send controller playF", "send cam playF", "wait 6", "send hero FrontDn", "wait 5" },   // a coin
            new[] { "load letfishlive", "key space" },   // a goal
            new[] { "load freerun", "wait 5" } };        // the coins of a light point
        foreach (string[] game in games)
        {
            // Each command list loads a game and plays it until it has earned points.
            Do(game);
            int earned = Obj("pointsNo").GetComponent<points>().mq;
            Assert.True(earned > 0, game[0]);
            string panel = Do("send Canvas g2b", "show");
            // Opening the bank panel pauses the game at timeScale 0 and shows the points to send;
            // leaving the panel restores timeScale 1.
            Assert.Contains("timeScale 0", panel);
            Assert.Contains("points2sendObj: " + earned, panel);
            Assert.Contains("timeScale 1", Do("send Canvas exitgotoBankF", "show"));
            tickets += earned;
            // Going to the bank reloads the dashboard, and after its 4.5 s intro the ticket count
            // must include this game's points.
            Assert.Contains("userTickets: " + tickets, Do("send Canvas g2b", "send Canvas gotoBankF", "wait 4.5", "show"));
        }
    }

    [Fact]
    public void Ads()
    {
        Online();
        Host.Register("roadster", Scenes.Shared); // test-only: an empty game scene
        Start("dashboard");
        string shown = Do("wait 5.5", "show");
        // Before login, the dashboard shows a bottom banner and requests one interstitial without
        // showing it.
        Assert.Contains("ads: banner bottom shown, interstitials requested 1, shown 0", shown);
        Assert.Contains("chartboost: whichaddF0 1", shown);
        shown = Do("send gui ff", "send availableAdd def", "show");
        Assert.Contains("availableAdd: 3", shown);
        // Three uses take the available count from 3 down to 0, and at 0 the watch button must be
        // disabled.
        shown = Do("send availableAdd minusAvailable", "send availableAdd minusAvailable", "send availableAdd minusAvailable", "show");
        Assert.Contains("availableAdd: 0", shown);
        Assert.False(Obj("watchBtn").GetComponent<UnityEngine.UI.Button>().enabled);
        Do("load roadster");
        Time.timeScale = 1; // the game's start
        // In the game scene the banner moves to the top and a second interstitial is requested.
        Assert.Contains("ads: banner top shown, interstitials requested 2", Do("wait 3.5", "show"));
    }

    [Fact]
    public void OrientationFollowsTheScene()
    {
        Host.Register("tankvelrodex", Scenes.Shared); // test-only: empty game scenes
        Host.Register("roadster", Scenes.Shared);
        Start("dashboard");
        // A short wait lets the dashboard's scripts set portrait. Each later load must set its own
        // orientation within one 0.02 s wait.
        Do("wait 0.1");
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
        Do("load tankvelrodex", "wait 0.02");
        Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
        Do("load roadster", "wait 0.02");
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
        Do("load dashboard", "wait 0.02");
        Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
    }

    [Fact]
    public void IntroLoadingTextsAndCountdown()
    {
        Online();
        Start("dashboard");
        string shown = Do("wait 0.1", "show");
        // At 0.1 s into the intro the winner image is mid-zoom, between 0.2 and 0.9 of full scale,
        // and the loading image already has a width.
        Assert.InRange(Obj("winnerZoom").transform.localScale.x, 0.2f, 0.9f);
        Assert.True(Obj("loading").GetComponent<GUITexture>().pixelInset.width > 0);
        Assert.Contains("playFreeGames:  The ONLY", shown);
        Assert.False(Active("userInputs") || Active("guestLoginBtn"));
        shown = Do("wait 3.7", "show");
        // By 3.8 s the zoom object is destroyed and the login inputs and guest offer are shown;
        // the loading image goes within another 0.5 s.
        Assert.Null(Obj("winnerZoom"));
        Assert.True(Active("userInputs"));
        Assert.Contains("guestLoginBtn:  Want to try Free Time first?", shown);
        Do("wait 0.5");
        Assert.False(Active("loading"));
        // The countdown must read 02d:10h:45m:58 after 1.5 s of counting from its checkInputs
        // start.
        Assert.Contains("countDown: 02d:10h:45m:58", Do("send countDown checkInputs", "wait 1.5", "show"));
    }

    [Fact]
    public void CountdownTakesAUnitOnlyPastZero()
    {
        Start("dashboard");
        Obj("countDown").GetComponent<countDown>().userDataArray = new[] { "1", "0", "0" }; // one day to go
        // Right after checkInputs the seconds already read 59 while the day stays at 1. After 59.5
        // s they reach 00 with the day unchanged, and only the next second takes a day to show
        // 00d:23h:59m:59.
        Assert.Contains("countDown: 01d:00h:00m:59", Do("send countDown checkInputs", "show"));
        Assert.Contains("countDown: 01d:00h:00m:00", Do("wait 59.5", "show"));
        Assert.Contains("countDown: 00d:23h:59m:59", Do("wait 1", "show"));
    }

    // The shared helper scripts on the dashboard.

    [Fact]
    public void SpawnerCursorFollowsTheMouseAndPlacesTheChosenPrefab()
    {
        Start("dashboard");
        Assert.Contains("spawner: 2", Do("key down", "show"));           // back from the first: the last
        Assert.Contains("spawner: 0", Do("wait 0.1", "key up", "show"));  // on from the last: the first
        Assert.Contains("spawner: 1", Do("wait 0.1", "key space", "show"));
        Do("click 200 60");
        Vector3 left = Obj("cursor").transform.position;
        Do("wait 0.1", "click 400 60");                                    // a tenth of a second between two
        Vector3 at = Obj("cursor").transform.position;
        Assert.Equal(-3.95f, at.y, 3);                                      // on the Plane's top
        // A click at x 200 must put the cursor more than one unit to the left of the one a click
        // at x 400 gives.
        Assert.True(left.x < at.x - 1);
        GameObject[] placed = Host.Objects().Where(g => g.name == "debris(Clone)").ToArray();
        Assert.Equal(2, placed.Length);
        // The second piece is placed at the cursor's new depth.
        Assert.Equal(at.z, placed[1].transform.position.z, 1);
        Do("click 400 400");                                                // above the horizon: no collider
        Assert.Equal(at, Obj("cursor").transform.position);
        // The click that misses every collider leaves both the cursor and the count of placed
        // pieces as they were.
        Assert.Equal(2, Host.Objects().Count(g => g.name == "debris(Clone)"));
    }

    [Fact]
    public void PlacedPiecesMoveFallAndSpinPerSecond()
    {
        Start("dashboard");
        Do("key down", "click 400 60", "wait 0.1", "key down", "wait 0.1", "click 400 60"); // a coin, then debris
        GameObject coin = Obj("coin(Clone)"), debris = Obj("debris(Clone)");
        float coinY = coin.transform.position.y, debrisY = debris.transform.position.y;
        Vector3 facing = coin.transform.forward;
        Do("wait 0.25");
        Assert.Equal(coinY + 0.25f, coin.transform.position.y, 1);        // rises 1 a second
        Assert.InRange(Vector3.Angle(facing, coin.transform.forward), 40, 50); // turns 180 degrees a second
        Assert.True(debris.transform.position.y > debrisY + 0.3f);        // thrown up
        Do("wait 1.75");
        // Over 2 s in all, the upward throw turns into a fall of more than 5 units below the
        // start.
        Assert.True(debris.transform.position.y < debrisY - 5);           // then gravity wins
        moveThisAdvanced thrown = debris.GetComponent<moveThisAdvanced>();
        // The piece is still moving at 2 s, but by 4.5 s both speeds must be dampened to exactly
        // zero.
        Assert.NotEqual(0, thrown.translationSpeedY);
        Do("wait 2.5");
        Assert.Equal(0, thrown.translationSpeedX);                         // dampened to a stop
        Assert.Equal(0, thrown.translationSpeedY);
    }

    [Fact]
    public void CursorShowsAfterItsDelayPiecesGoInTime()
    {
        Start("dashboard");
        // Hidden at 1.9 s and shown by 2.1 s, so the cursor's delay lies between the two.
        Do("wait 1.9");
        Assert.False(Active("cursor"));
        Do("wait 0.2");
        Assert.True(Active("cursor"));
        Do("key down", "click 400 60", "wait 1.8");                        // a coin lasts 2 s
        Assert.NotNull(Obj("coin(Clone)"));
        Do("wait 0.2");
        Assert.Null(Obj("coin(Clone)"));
        Do("wait 0.1", "key up");                                          // a spark
        Input.mousePosition = new Vector3(400, 60, 0);                     // the device: a press held one frame
        Input.SetMouseButton(0, true);
        // Host.Step runs exactly one frame. The spark exists after the held press and is gone one
        // frame after release, once it has reached the Plane.
        Host.Step(Program.Frame);
        Assert.NotNull(Obj("spark(Clone)"));
        Input.SetMouseButton(0, false);
        Host.Step(Program.Frame);
        Assert.Null(Obj("spark(Clone)"));                                  // it touched the Plane
    }

    [Fact]
    public void FrameRateIsShownSizedByTheScreenWidth()
    {
        // The width is set before the scene starts so the fps text takes its size from it; 1080
        // gives 27, a fortieth of the width.
        Screen.width = 1080;
        Start("dashboard");
        // One second of waiting must report 50 frames per second. Carriage returns are dropped so
        // the line ends in \n on any platform.
        Assert.Contains("fps: 50\n", Do("wait 1", "show").Replace("\r", ""));
        Assert.Equal(27, Obj("fps").GetComponent<GUIText>().fontSize);
    }

    [Fact]
    public void EmailIsCheckedOnV()
    {
        Start("dashboard");
        emailValidate check = Obj("userData").GetComponent<emailValidate>();
        // Each address is set into toCheck and checked by pressing v. Only the complete address
        // passes; a missing dot, an empty suffix or a missing '@' each fail, and the check is
        // logged.
        Do("set userData emailValidate toCheck bob@example.com", "key v");
        Assert.True(check.result);
        Assert.Contains("Log: Checked bob@example.com result is True", Debug.log);
        Do("set userData emailValidate toCheck bob@example", "key v");
        Assert.False(check.result);
        Do("set userData emailValidate toCheck bob@example.", "key v");
        Assert.False(check.result);
        Do("set userData emailValidate toCheck bob.example.com", "key v");
        Assert.False(check.result);
    }

    [Fact]
    public void GamesGiveFiftyTickets()
    {
        Online();
        Start("dashboard");
        Login("carol@example.com", "carol3");
        // Sending addP to s1Points adds 50 tickets, so 12750 becomes 12800 both on screen and on
        // the server.
        Assert.Contains("userTickets: 12800", Do("send s1Points addP", "show"));
        Assert.StartsWith("3;carol@example.com;carol3;12800;", Row("carol@example.com"));
    }

    [Fact]
    public void FingerTurnsTheDashboardIconsScaleByDistance()
    {
        Online();
        Start("dashboard");
        Login("carol@example.com", "carol3");
        Transform icon = Obj("skiingIcon").transform, cam = Obj("Main Camera").transform;
        float before = icon.localScale.x;
        // A 100-pixel drag across at height 450, then a release, must leave the selection plane
        // turned to 40 degrees about y.
        Do("touch 400 450 100 0", "wait 0.5");                             // a drag of 100 pixels, then let go
        Assert.Equal(40, Obj("gameSelectionPlane").transform.eulerAngles.y, 1);
        // Each icon's scale is 5 divided by its distance from the camera, so turning the plane
        // changes it.
        Assert.Equal(5 / Vector3.Distance(cam.position, icon.position), icon.localScale.x, 4);
        Assert.NotEqual(before, icon.localScale.x, 2);
        // The icon turns back by the plane's 40 degrees, ending at 360 - 40 = 320, so it keeps
        // facing the same way.
        Assert.Equal(320, icon.eulerAngles.y, 0);                         // turned back as far as the plane turned
    }
}
