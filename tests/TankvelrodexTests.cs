/*
 * Checks the tank shooter scene; the constructor brings the server online and starts the scene
 * before every test. Tests chain play, waits and taps, then assert on the spawned clones, the
 * point counters and the menu state shown by the show text. All gathers every live object with a
 * given name. Click turns an object's world position into a screen point, so a tap lands on the
 * object where the camera sees it at that moment.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The tank shooter: the level's targets, the craft's missiles, kills and coins, enemy fire, the end, pause and the bank.</summary>
public class TankvelrodexTests : SceneTest
{
    public TankvelrodexTests()
    {
        Online(); // the net watchdog pauses a game that finds no server
        Start("tankvelrodex");
    }

    GameObject[] All(string name) { return Host.Objects().Where(g => g.name == name).ToArray(); }

    /// <summary>A tap on the object where the camera shows it.</summary>
    string Click(GameObject target)
    {
        // Camera.main is read at the time of the call, so a moving target is tapped where it is
        // now. Invariant culture always writes the coordinates with a dot as the decimal
        // separator.
        Vector3 p = Camera.main.WorldToScreenPoint(target.transform.position);
        return Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", p.x, p.y));
    }

    [Fact]
    public void LevelIsBuiltThenTheHeroIsLoaded()
    {
        Do("send controller playF", "wait 1.5");
        // 1.5 s after Play the container holds seven tanks and seven bofors guns, all between z 0
        // and 300. The first end and checkpoint are active, and the hero is loaded.
        GameObject[] targets = All("tank(Clone)").Concat(All("bofors(Clone)")).ToArray();
        Assert.Equal(7, All("tank(Clone)").Length);
        Assert.Equal(7, All("bofors(Clone)").Length);
        Assert.All(targets, t => Assert.True(t.transform.parent.name == "container" && t.transform.position.z > 0 && t.transform.position.z < 300));
        Assert.True(Obj("end1").activeSelf && !Obj("end2").activeSelf && Obj("cp1").activeSelf);
        Assert.True(Obj("hero").GetComponent<heroT>().loaded);
        Assert.Null(Obj("particleObj"));
    }

    [Fact]
    public void PlayThenTheCraftFliesAndFiresAtThePointer()
    {
        // A tap before Play neither starts the game nor fires.
        Assert.Contains("playBtn: PLAY", Do("click 100 240", "show"));
        Assert.Empty(All("missileHero(Clone)"));
        Assert.Contains("timeScale 1", Do("send controller playF", "wait 2", "show"));
        Assert.False(Obj("playBtn").activeSelf);
        Assert.True(Obj("hero").transform.position.z > 5);
        // The nearest treasure by z is the target. The single missile must fly at 150, to one
        // decimal, and point at the treasure with a direction dot product above 0.999.
        GameObject treasure = All("treasure").OrderBy(t => t.transform.position.z).First();
        Click(treasure);
        GameObject missile = All("missileHero(Clone)").Single();
        Vector3 heading = missile.GetComponent<Rigidbody>().velocity;
        Assert.Equal(150, heading.magnitude, 1);
        Assert.True(Vector3.Dot(heading.normalized, (treasure.transform.position - missile.transform.position).normalized) > 0.999f);
    }

    [Fact]
    public void TankHitBreaksUpGives20AndItsCoinsFlyToTheCounter()
    {
        Do("send controller playF", "wait 1.5");
        GameObject tank = All("tank(Clone)").OrderBy(t => t.transform.position.z).First();
        GameObject shatter = tank.transform.Find("shatter").gameObject;
        Click(tank);
        // Polls every 0.05 s, for at most 2 s, until the tank's shatter child turns on.
        for (int i = 0; i < 40 && !shatter.activeSelf; i++) Do("wait 0.05");
        Assert.False(tank.transform.Find("body").gameObject.activeSelf);
        Assert.NotNull(shatter.transform.GetChild(0).GetComponent<tankShatterT>());
        // 0.3 s later the tank is destroyed and two coins are flying; 3 s on, both counters read
        // 20.
        Do("wait 0.3");
        Assert.True(tank == null);
        Assert.Equal(2, All("coins(Clone)").Length);
        string shown = Do("wait 3", "show");
        Assert.Contains("gui: 20", shown);
        Assert.Contains("pointsNo: 20", shown);
    }

    [Fact]
    public void PlanesBreakUpTheAirlinerDropsAChuteAndATreasureGivesCoins()
    {
        // airbusInstan and jetInstan each spawn one plane on demand.
        Do("send controller playF", "wait 1.5", "send controller airbusInstan");
        GameObject airBus = All("airBus(Clone)").Single();
        Click(airBus);
        Do("wait 0.7");
        Assert.True(airBus == null);
        // The airliner leaves at least 14 shatter pieces and one chute carrying a box.
        Assert.True(All("piece").Count(p => p.GetComponent<planesShatterT>() != null) >= 14);
        GameObject chute = All("chute(Clone)").Single();
        Assert.Equal("box", chute.GetComponent<chuteT>().box.name);
        Do("send controller jetInstan");
        GameObject jet = All("jet(Clone)").Single();
        Click(jet);
        Do("wait 0.7");
        Assert.True(jet == null);
        // After the jet dies the same way, a tapped treasure adds a third coin, and the count
        // reaches 30.
        Click(All("treasure").OrderBy(t => t.transform.position.z).First());
        Do("wait 0.5");
        Assert.Equal(3, All("coins(Clone)").Length);
        Assert.Contains("pointsNo: 30", Do("wait 2.5", "show"));
    }

    [Fact]
    public void EnemyFireHitsTheHeroThenRetryCarriesThePoints()
    {
        // Points are set to 50 and a jet is spawned, which fires within 0.2 s.
        Do("send controller playF", "wait 1.5", "set pointsNo points mq 50", "send controller jetInstan", "wait 0.2");
        Assert.NotEmpty(All("bullets(Clone)"));
        // Within 2 s the hero is hit: time stops behind Retry, one interstitial is requested and
        // shown, and the hero is no longer loaded.
        string lost = Do("wait 2", "show");
        Assert.Contains("timeScale 0", lost);
        Assert.Contains("retBtn: RETRY", lost);
        Assert.Contains("interstitials requested 1, shown 1", lost);
        Assert.False(Obj("hero").GetComponent<heroT>().loaded);
        // Escape offers no resume of the lost game.
        Assert.DoesNotContain("resBtn", Do("key Escape", "show"));
        // Retry moves interScene to 2 and restarts time with the 50 points kept.
        string again = Do("send controller retryF", "wait 0.1", "show");
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneT>().scene);
        Assert.Contains("timeScale 1", again);
        Assert.Contains("pointsNo: 50", again);
        Assert.DoesNotContain("retBtn", again);
    }

    [Fact]
    public void ReachingTheEndGives100TheBannerAndTheNextLevel()
    {
        // With the hero's spd raised to 100 the end is reached within 4.5 s, giving 100 points and
        // the full-size banner; 3 s later Next is offered with time stopped.
        string won = Do("send controller playF", "set hero heroT spd 100", "wait 4.5", "show");
        Assert.Contains("pointsNo: 100", won);
        Assert.Equal(1, Obj("banner").transform.localScale.x);
        Assert.Contains("nxtBtn: NEXT", Do("wait 3", "show"));
        Assert.Equal(0, Time.timeScale);
        // The next level swaps end1 for end2 and places 14 tanks.
        string next = Do("send controller nextF", "wait 4", "show");
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneT>().scene);
        Assert.Contains("pointsNo: 100", next);
        Assert.True(Obj("end2").activeSelf && !Obj("end1").activeSelf);
        Assert.Equal(14, All("tank(Clone)").Length);
    }

    [Fact]
    public void EscapePausesResumeGoesOnAndSoundToggles()
    {
        Assert.DoesNotContain("resBtn", Do("key Escape", "show"));
        // Escape does nothing before Play; after Play it stops time behind Resume.
        string paused = Do("send controller playF", "wait 0.5", "key Escape", "show");
        Assert.Contains("timeScale 0", paused);
        Assert.Contains("resBtn: RESUME", paused);
        string resumed = Do("send controller resumeF", "show");
        Assert.Contains("timeScale 1", resumed);
        Assert.DoesNotContain("resBtn", resumed);
        Do("send controller sndF");
        Assert.Equal(0, AudioListener.volume);
        Do("send controller sndF");
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void PointsGoToTheBank()
    {
        // Points set to 70 are all offered in the bank panel while time stops. Closing the panel
        // hides points2send and resumes time, and gotoBankF carries the 70 to the dashboard.
        string panel = Do("send controller playF", "wait 0.5", "set pointsNo points mq 70", "send Canvas g2b", "show");
        Assert.Contains("timeScale 0", panel);
        Assert.Contains("points2send: 70", panel);
        Assert.Contains("timeScale 1", Do("send Canvas exitgotoBankF", "show"));
        Assert.False(Obj("points2send").activeSelf);
        Assert.Contains("scene dashboard", Do("send Canvas g2b", "send Canvas gotoBankF", "show"));
        Assert.Equal(70, Obj("currentUser").GetComponent<updateTickets>().game2dashboard);
    }
}
