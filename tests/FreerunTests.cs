/*
 * Plays the freerun scene through scripted commands and checks its rules: the hero starts at one
 * of three start points and runs forward, arrows and sideways swipes turn it by 90 degrees, and up
 * or an upward swipe jumps the gap. Light points spray coins, a turn into an obstacle crashes and
 * restarts the run, a fall loses, and reaching the end wins. Each test calls Start, then Do with
 * command strings such as wait, key, touch, send, set and show, and reads positions, components
 * and the text that show returns.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FreerunTests : SceneTest
{
    // Played with the game server up: offline, the net watchdog pauses a game behind its notice.
    public FreerunTests() { Online(); }

    /// <summary>
    /// The places a run may begin; a test accepts any of them if x matches within 0.01 and z within
    /// half a unit.
    /// </summary>
    static readonly Vector3[] starts = { new Vector3(26.5f, -27, 152), new Vector3(-46, -27, 294), new Vector3(23, -27.5f, 432) };

    Transform Hero { get { return Obj("hero").transform; } }
    /// <summary>
    /// Counts live instantiated copies, which Unity names with a (Clone) suffix, whose name begins
    /// with prefix.
    /// </summary>
    int Count(string prefix) { return Host.Objects().Count(g => g.name.StartsWith(prefix) && g.name.EndsWith("(Clone)")); }
    /// <summary>How far the camera is behind the hero, along the ground.</summary>
    float CamBehind() { Vector3 d = Obj("cam").transform.position - Hero.position; d.y = 0; return d.magnitude; }

    [Fact]
    public void RunnerStartsAtAStartPointAndRunsForward()
    {
        Start("freerun");
        Vector3 p = Hero.position;
        Assert.Contains(starts, s => Math.Abs(s.x - p.x) < 0.01f && Math.Abs(s.z - p.z) < 0.5f);
        Do("wait 1");
        // One second of running carries the hero about 8 units along z, with x unchanged to two
        // decimals.
        Assert.InRange(Hero.position.z - p.z, 7.5f, 8.5f);
        Assert.Equal(p.x, Hero.position.x, 2);
    }

    [Fact]
    public void ArrowsAndSidewaysSwipesTurnBy90Degrees()
    {
        Start("freerun");
        Do("wait 1", "key RightArrow");
        Assert.Equal(1, Hero.forward.x, 2);
        // After the right turn the hero faces +x; this touch with a negative horizontal offset
        // turns it back to +z, and it keeps running that way.
        Do("touch 400 240 -40 0");
        Assert.Equal(1, Hero.forward.z, 2);
        float z = Hero.position.z;
        Do("wait 1.5");
        Assert.True(Hero.position.z - z > 5);
        Do("touch 400 240 40 0 4");
        Assert.Equal(1, Hero.forward.x, 2);
    }

    [Fact]
    public void UpArrowJumpsOverTheGapToTheNextPlatform()
    {
        Start("freerun");
        Do("wait 6.2", "key UpArrow", "wait 1.6");
        // At 6.2 s the hero is at the gap; up there leaves it in the jumpStand animation.
        Assert.Equal("jumpStand", Obj("hero").GetComponent<Animation>().playing);
        // Sending jumpStandEnd ends the landing, so the hero walks again rather than falling.
        Do("send hero jumpStandEnd", "wait 1");
        heroE h = Obj("hero").GetComponent<heroE>();
        Assert.True(h.walking && !h.falling);
        // Landing on the next platform puts the hero 75 to 90 units past its start along z.
        Assert.Contains(starts, s => Hero.position.z - s.z > 75 && Hero.position.z - s.z < 90);
    }

    [Fact]
    public void LightPointsSprayCoinsWorth10Each()
    {
        Start("freerun");
        Do("wait 3");
        // At 3 s exactly one light points clone exists and nothing has been scored; 0.6 s later
        // five coins are out, and once they are collected the score is 50, 10 each, with no coin
        // left.
        Assert.Equal(1, Count("lightPoints"));
        Assert.Contains("pointsNo: 0", Do("show"));
        Do("wait 0.6");
        Assert.Equal(5, Count("coin("));
        Do("wait 0.5");
        Assert.True(Obj("lightningFallOnCam").activeSelf);   // the flash on the camera, invoked at 4 s
        Assert.Contains("pointsNo: 50", Do("wait 0.5", "show"));
        Assert.False(Obj("lightningFallOnCam").activeSelf);
        Assert.Equal(0, Count("coin("));
    }

    [Fact]
    public void TurningIntoABarrelCrashesAndRestartsTheRun()
    {
        Start("freerun");
        Do("wait 4");
        // Exactly one obstacle clone, of any of these four kinds, exists 4 s in; the test turns
        // toward the side it lies on, judged by its x in the hero's local space.
        GameObject barrel = Host.Objects().Single(g => new[] { "barrell1", "barrell2", "fence1", "ladder" }.Any(n => g.name == n + "(Clone)"));
        Do("key " + (Hero.InverseTransformPoint(barrel.transform.position).x < 0 ? "LeftArrow" : "RightArrow"), "wait 0.8");
        GameObject hero = Obj("hero");
        Assert.Equal("headDown", hero.GetComponent<Animation>().playing);
        Do("wait 1");
        // Unity's overloaded == makes a destroyed object equal null, so this sees the old hero and
        // the barrel destroyed while a new hero walks from a start point.
        Assert.True(hero == null && !barrel);
        Assert.Contains(starts, s => Vector3.Distance(s, Hero.position) < 2);
        Assert.True(Obj("hero").GetComponent<heroE>().walking);
    }

    [Fact]
    public void FallingToTheEarthLosesAndRetryRestarts()
    {
        Start("freerun");
        // Turning left at 1 s runs the hero off the platform; 4 s later time is stopped and the
        // RETRY button shows.
        string lost = Do("wait 1", "key LeftArrow", "wait 4", "show");
        Assert.Contains("timeScale 0", lost);
        Assert.Contains("retBtn: RETRY", lost);
        Assert.Contains(", shown 1", lost);
        string again = Do("send controller retryF", "wait 1", "show");
        Assert.Contains("timeScale 1", again);
        Assert.DoesNotContain("RETRY", again);
        Assert.True(Obj("hero").GetComponent<heroE>().walking);
    }

    [Fact]
    public void ReachingTheEndWinsAndNextCarriesThePoints()
    {
        Start("freerun");
        // The upward touch is the jump; after landing and 4 more seconds the run reaches the end.
        string won = Do("wait 6.2", "touch 400 240 0 40", "wait 1.6", "send hero jumpStandEnd", "wait 4", "show");
        Assert.Contains("timeScale 0", won);
        Assert.Contains("nxtBtn: NEXT", won);
        Assert.Contains(", shown 1", won);
        // mq holds the score, which must carry over to the next level while interSceneE.scene
        // becomes 2.
        int mq = Obj("pointsNo").GetComponent<points>().mq;
        Assert.True(mq > 0);
        string next = Do("send controller nextF", "wait 0.5", "show");
        Assert.Contains("timeScale 1", next);
        Assert.Contains("pointsNo: " + mq, next);
        Assert.DoesNotContain("NEXT", next);
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneE>().scene);
    }

    [Fact]
    public void ThunderAtLevel3AndTheCameraClosesInOnAFall()
    {
        Start("freerun");
        // Setting scene 2 before nextF advances to level 3, where thunder clones appear.
        Do("set interScene interSceneE scene 2", "send controller nextF", "wait 5");
        Assert.Equal(3, Obj("interScene").GetComponent<interSceneE>().scene);
        Assert.True(Count("thunder") > 0);
        Assert.InRange(CamBehind(), 8, 9);
        Do("key LeftArrow", "wait 1.5");
        float closest = CamBehind();
        // The camera trails 8 to 9 units behind along the ground; after a fall, samples every 0.1
        // s for a second record the nearest it gets, which must be under 7 once getClose is set.
        for (int i = 0; i < 10; i++) { Do("wait 0.1"); closest = Math.Min(closest, CamBehind()); }
        Assert.True(Obj("cam").GetComponent<SmoothFollowE>().getClose);
        Assert.True(closest < 7);
    }
}
