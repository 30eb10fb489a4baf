/*
 * Checks the waratterror shooter scene job by job, through commands and direct reads of its
 * objects. Small helpers read positions, the point counter and the width of the health bar.
 * SteerTo, Await and Pick build longer moves out of timed key holds and polling waits. Pick relies
 * on SteerTo: it repeats a spawner message until the pickup exists, lines the hero up on its x,
 * and then drives forward onto it.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The "waratterror" shooter, one test per job.</summary>
public class WaratterrorTests : SceneTest
{
    // Played with the game server up: offline, the net watchdog pauses a game behind its notice.
    public WaratterrorTests() { Online(); }

    Vector3 Pos(string name) { return Obj(name).transform.position; }
    int Points() { return Obj("pointsNo").GetComponent<points>().mq; }
    /// <summary>
    /// Health is the width of the bar's inset, so a hit shows as a narrower bar.
    /// </summary>
    float Health() { return Obj("healthIn").GetComponent<GUITexture>().pixelInset.width; }
    /// <summary>
    /// Invariant culture always writes numbers with a dot as the decimal separator, whatever the
    /// current culture is.
    /// </summary>
    static string S(float f) { return f.ToString(CultureInfo.InvariantCulture); }

    /// <summary>Holds the arrow toward x (the hero moves 0.8 a second while a key is held).</summary>
    void SteerTo(float x)
    {
        float dx = x - Pos("hero").x;
        // The hold time is the distance divided by 0.8; for example, a gap of 0.4 to the right
        // holds right for 0.5 s. Gaps of 0.05 or less are left alone.
        if (Math.Abs(dx) > 0.05f) Do("key " + (dx > 0 ? "right " : "left ") + S(Math.Abs(dx) / 0.8f));
    }

    /// <summary>Waits (at most a minute) until an object of that name is there.</summary>
    GameObject Await(string name)
    {
        // Stops as soon as the object exists; after 300 polls of 0.2 s it gives up and returns the
        // last lookup.
        for (int i = 0; i < 300 && Obj(name) == null; i++) Do("wait 0.2");
        return Obj(name);
    }

    /// <summary>Sends the spawner's roll until the pickup comes, then steers the hero onto it.</summary>
    GameObject Pick(string spawner, string pickup)
    {
        // Each send rolls the spawner once, and up to 100 rolls are tried.
        for (int i = 0; i < 100 && Obj(pickup) == null; i++) Do("send controller " + spawner);
        GameObject p = Obj(pickup);
        SteerTo(p.transform.position.x);
        // Up is held for as many seconds as the z gap to the pickup, then a half-second wait lets
        // the pickup be taken.
        Do("key up " + S(p.transform.position.z - Pos("hero").z), "wait 0.5");
        return p;
    }

    [Fact]
    public void PlayStartsTheHeroAdvancingAndFiring()
    {
        Start("waratterror");
        Assert.True(Obj("playBtn").activeSelf);
        Assert.Equal(0, Time.timeScale);
        // After 2.5 s of play the hero has advanced to about z 0.5 and the camera to about z 2. At
        // least four hero shots are flying more than 0.3 ahead of the hero.
        Do("send controller playF", "wait 2.5");
        Assert.False(Obj("playBtn").activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.InRange(Pos("hero").z, 0.45f, 0.55f);
        Assert.InRange(Pos("cam").z, 1.95f, 2.05f);
        GameObject[] shots = Host.Objects().Where(g => g.name == "bltHero(Clone)").ToArray();
        Assert.True(shots.Length >= 4);
        Assert.True(shots.All(s => s.transform.position.z > Pos("hero").z + 0.3f));
    }

    [Fact]
    public void DragOrArrowsSteerTheHeroWithinItsLane()
    {
        Start("waratterror");
        Do("send controller playF");
        Vector3 at = Camera.main.WorldToScreenPoint(Pos("hero"));
        // A drag of 20 from the hero's screen point moves it right to x 0.1..0.25, and one second
        // of left then brings it to -0.8..-0.5.
        Do("touch " + S(at.x) + " " + S(at.y) + " 20 0");
        Assert.InRange(Pos("hero").x, 0.1f, 0.25f);
        Do("key left 1");
        Assert.InRange(Pos("hero").x, -0.8f, -0.5f);
        // Eight seconds of right would go far beyond the lane; x stops at exactly 2.5, and a
        // second later the camera has followed to x 1.5.
        Do("key right 8");
        Assert.Equal(2.5f, Pos("hero").x);
        Do("wait 1");
        Assert.Equal(1.5f, Pos("cam").x);
    }

    [Fact]
    public void ATurretTakesSixShotsAndItsCoinsFlyToTheCounter()
    {
        Start("waratterror");
        Do("send controller playF");
        GameObject turret = Await("turretA(Clone)");
        SteerTo(turret.transform.position.x);
        // The hero lines up under the first turret and fires on it; the loop polls for up to 4 s
        // until the first points arrive.
        for (int i = 0; i < 40 && Points() == 0; i++) Do("wait 0.1");
        // The kill gives 10 at once, removes the turret's turretW component and releases two
        // coins, which bring the total to 30 within 2 s.
        Assert.Equal(10, Points());
        Assert.False(turret.GetComponent<turretW>());
        Assert.Equal(2, Host.Objects().Count(g => g.name == "coins(Clone)"));
        Assert.Contains("pointsNo: 30", Do("wait 2", "show"));
        Assert.Equal(0, Host.Objects().Count(g => g.name == "coins(Clone)"));
    }

    [Fact]
    public void BulletsHurtPickupsHealGuardAndBomb()
    {
        Start("waratterror");
        Do("send controller playF");
        // Waits up to 30 s (150 polls of 0.2 s) for the bar to fall to 533 - 44 * 3 = 401 or less.
        for (int i = 0; i < 150 && Health() > 533 - 44 * 3; i++) Do("wait 0.2");
        float hurt = Health();
        Assert.True(hurt <= 533 - 44 * 3);
        Pick("health", "plus(Clone)");
        Assert.True(Health() > hurt);
        // The guard pickup sets guarded and becomes a child of the hero.
        GameObject shield = Pick("heroGuardFun", "heroGuard(Clone)");
        Assert.True(Obj("hero").GetComponent<heroW>().guarded);
        Assert.Equal(Obj("hero").transform, shield.transform.parent);
        // Enemies are gathered before the bomb, so the checks cover the ones present when it hit.
        // Each must be destroyed or hidden, and each adds at least 10 points.
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemies");
        int before = Points();
        Pick("healthBombFun", "healthBomb(Clone)");
        Assert.True(enemies.Length > 0);
        Assert.True(enemies.All(e => !e || !e.GetComponent<MeshRenderer>().enabled));
        Assert.True(Points() >= before + 10 * enemies.Length);
    }

    [Fact]
    public void ProgressMarksBringWavesAndTheBoss()
    {
        Start("waratterror");
        // Holding up for 5.5 s passes the first progress mark: gameLength25 is consumed, and base
        // and plane waves are scheduled.
        Do("send controller playF", "key up 5.5");
        distributerW waves = Obj("controller").GetComponent<distributerW>();
        Assert.Null(Obj("gameLength25"));
        Assert.True(waves.IsInvoking("baseFun") && waves.IsInvoking("planesFun"));
        // Each further 5 s passes another mark. The first brings turret B and tank waves; the next
        // raises the boss head, stops turret A and base waves, and keeps the plane waves.
        Do("key up 5");
        Assert.True(waves.IsInvoking("turretBfun") && waves.IsInvoking("tanksFun"));
        Do("key up 5");
        Assert.NotNull(Obj("head(Clone)"));
        Assert.False(waves.IsInvoking("turretAfun") || waves.IsInvoking("baseFun"));
        Assert.True(waves.IsInvoking("planesFun"));
    }

    [Fact]
    public void OnSceneThreeTheBossPartsTakeSixtyHits()
    {
        Start("waratterror");
        // Setting interScene to 2 before nextF opens scene three, where gameLength100 raises the
        // boss, and each part's h starts at 60.
        Do("set interScene interSceneW scene 2", "send controller nextF", "send controller gameLength100", "wait 0.1");
        Assert.Equal(new[] { 60, 60, 60 }, new[] { Obj("headL").GetComponent<headBaseW>().h, Obj("headC").GetComponent<headSprinkW>().h, Obj("headR").GetComponent<headDesignW>().h });
    }

    [Fact]
    public void WithTheBossUpPickupsStillComeAheadOfTheHero()
    {
        Start("waratterror");
        // With the boss up for 15 s, repeated health rolls must still place the newest plus more
        // than 2.2 ahead of the hero.
        Do("send controller playF", "wait 1.5", "send controller gameLength100", "wait 15");
        Func<int> count = () => Host.Objects().Count(g => g.name == "plus(Clone)");
        int before = count();
        for (int i = 0; i < 100 && count() == before; i++) Do("send controller health");
        Assert.True(Host.Objects().Last(g => g.name == "plus(Clone)").transform.position.z > Pos("hero").z + 2.2f);
    }

    [Fact]
    public void KillingTheBossPartsWinsAndCarriesThePoints()
    {
        Start("waratterror");
        // The mark brings the boss; its three parts are left one hit each, then the hero sweeps the lane.
        Do("send controller playF", "wait 1.5", "send controller gameLength100",
            "set headL headBaseW h 1", "set headC headSprinkW h 1", "set headR headDesignW h 1", "key left 3");
        win100 banner = Obj("win100").GetComponent<win100>();
        // Each part is left at h 1 and the hero first moves hard left. The sweep right in 0.4 s
        // steps, at most 16 of them, then kills all three parts and enables the banner.
        for (int i = 0; i < 16 && !banner.enabled; i++) Do("key right 0.4");
        Assert.Null(Obj("head(Clone)"));
        Assert.True(banner.enabled);
        Do("wait 0.3");
        // 0.3 s later the banner is at full scale; 2.5 s after that Next shows and time stops.
        Assert.Equal(1, banner.transform.localScale.x);
        Do("wait 2.5");
        Assert.True(Obj("nxtBtn").activeSelf);
        Assert.Equal(0, Time.timeScale);
        int won = Points();
        // The win leaves at least 130 points. Next carries them over, moves interScene to 2 and
        // restarts time.
        Assert.True(won >= 130);
        Assert.Contains("shown 1", Do("show"));
        string shown = Do("send controller nextF", "wait 0.5", "show");
        Assert.Contains("pointsNo: " + won, shown);
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneW>().scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AtNoHealthTheHeroDiesToTheRetryMenu()
    {
        Start("waratterror");
        // plus20 gives 20 points to carry; 13 herogothit messages then empty the bar to 0 and hide
        // the hero.
        Do("send controller playF", "send pointsNo plus20");
        for (int i = 0; i < 13; i++) Do("send gui herogothit");   // what each enemy bullet sends
        Assert.Equal(0, Health());
        Assert.False(Obj("hero").GetComponent<MeshRenderer>().enabled);
        // 2.1 s later Retry shows with time stopped, and one interstitial is reported shown.
        Do("wait 2.1");
        Assert.True(Obj("retBtn").activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("shown 1", Do("show"));
        // Escape offers no resume of the lost game.
        Do("key Escape");
        Assert.False(Obj("resBtn").activeSelf);
        // Retry keeps the 20 points, advances interScene to 2 and shows the hero again.
        Assert.Contains("pointsNo: 20", Do("send controller retryF", "wait 0.5", "show"));
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneW>().scene);
        Assert.True(Obj("hero").GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void EscapePausesResumeAndSound()
    {
        Start("waratterror");
        // Escape before Play leaves Resume hidden; after Play it stops time and shows Resume and
        // Retry.
        Do("key Escape");
        Assert.False(Obj("resBtn").activeSelf);
        Do("send controller playF", "key escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Obj("resBtn").activeSelf && Obj("retBtn").activeSelf);
        Do("send controller resumeF");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Obj("resBtn").activeSelf);
        // Each sndF flips the listener volume, first from full to zero and then back.
        Do("send controller sndF");
        Assert.Equal(0, AudioListener.volume);
        Do("send controller sndF");
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void ThePointsGoToTheBank()
    {
        Start("waratterror");
        // Sends of 20 and 10 points reach the bank panel as 30 while time stops, and gotoBankF
        // loads the dashboard with them in updateTickets.
        Do("send controller playF", "send pointsNo plus20", "send pointsNo plus10");
        Assert.Contains("points2send: 30", Do("send Canvas g2b", "show"));
        Assert.Equal(0, Time.timeScale);
        Do("send Canvas gotoBankF");
        Assert.Equal("dashboard", Application.loadedLevelName);
        Assert.Equal(30, Obj("currentUser").GetComponent<updateTickets>().game2dashboard);
    }
}
