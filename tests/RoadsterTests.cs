/*
 * Plays the roadster race through commands: Play flies the camera in and runs a countdown, then
 * the hero car and the six rivals e1 to e6 are released. Tests drive the car with arrow keys or
 * the messages FrontDn, BackDn, LeftDn, RightDn and their Up pairs, and jump ahead by setting
 * currentWaypoint on a car. They check the fly-in and countdown, steering and braking, being put
 * back on the track, wrong way, laps and position, coins, finishing first or losing, the rivals'
 * driving, the last waypoint, night races, orientation, sound and Escape. Race is the shared
 * sequence from title to Go.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The "roadster" race, played through play/'s commands.</summary>
public class RoadsterTests : SceneTest
{
    // Played with the game server up: offline, the net watchdog pauses a game behind its notice.
    public RoadsterTests() { Online(); }

    /// <summary>
    /// The rival car objects; each drives by an eBodyR that stays disabled until Go.
    /// </summary>
    static readonly string[] Rivals = { "e1", "e2", "e3", "e4", "e5", "e6" };

    /// <summary>The Play button (it calls controllerR.playF and camScreenplyR.playF), then the flight and countdown to "Go".</summary>
    void Race()
    {
        Start("roadster");
        // Six seconds covers the fly-in and the countdown, so the cars are free when Race returns.
        Do("send controller playF", "send cam playF", "wait 6");
    }

    static Vector3 At(string name) { return Obj(name).transform.position; }
    /// <summary>
    /// Distance of an object's ground position from a circle of radius 240 about the origin; e.g. a
    /// car at x 0, z 250 gives |250 - 240| = 10, and tests take up to 12 as near it.
    /// </summary>
    static float OffRing(string name) { Vector3 p = At(name); return Math.Abs(new Vector2(p.x, p.z).magnitude - 240); }

    [Fact]
    public void PlayFliesTheCameraToTheCarCountsDownAndReleasesTheCars()
    {
        Start("roadster");
        float far = Vector3.Distance(At("cam"), At("camPoint"));
        Do("send controller playF", "send cam playF", "wait 1");
        Assert.False(Obj("bg").activeSelf);
        Assert.True(Obj("ingameGUI").activeSelf);
        // One second after Play the camera must have covered at least half its distance to
        // camPoint but be no closer than 1, with SmoothFollowR still off.
        Assert.InRange(Vector3.Distance(At("cam"), At("camPoint")), 1, far / 2);
        Assert.False(Obj("cam").GetComponent<SmoothFollowR>().enabled);

        string counting = Do("wait 2", "show");
        // By 3 s camScreenplyR has been removed and SmoothFollowR follows, while the count reads
        // 2, the hero stays kinematic and every rival's eBodyR is off.
        Assert.True(Obj("cam").GetComponent<SmoothFollowR>().enabled);
        Assert.Null(Obj("cam").GetComponent<camScreenplyR>());
        Assert.Contains("countDown: 2", counting);
        Assert.True(Obj("hero").GetComponent<Rigidbody>().isKinematic);
        Assert.All(Rivals, e => Assert.False(Obj(e).GetComponent<eBodyR>().enabled));

        // ctDownGo silences the count at 0; its "Go" tick still plays, then both leave.
        Assert.Contains("ctDownGo: Go", Do("wait 1.5", "show"));
        // At about 5.4 s the count reads Go, the hero turns non-kinematic and the rivals start;
        // 0.5 s later the countDown object is gone.
        Assert.Contains("countDown: Go", Do("wait 0.9", "show"));
        Assert.False(Obj("hero").GetComponent<Rigidbody>().isKinematic);
        Assert.All(Rivals, e => Assert.True(Obj(e).GetComponent<eBodyR>().enabled));
        Do("wait 0.5");
        Assert.Null(Obj("countDown"));

        // SmoothFollowR keeps the camera behind and above the car as it drives off.
        Do("send hero FrontDn", "wait 3");
        Vector3 cam = At("cam"), hero = At("hero");
        // After 3 s of throttle the car is past z 5 with the camera 3 to 9 units behind along z
        // and 2 to 3 above.
        Assert.True(hero.z > 5);
        Assert.InRange(hero.z - cam.z, 3, 9);
        Assert.InRange(cam.y - hero.y, 2, 3);
    }

    [Fact]
    public void ArrowsAndButtonsDriveSteerAndReverseTheCarAndTheNeedleFollows()
    {
        Race();
        Do("key UpArrow 3", "wait 0.5");
        heroR car = Obj("hero").GetComponent<heroR>();
        Assert.InRange(At("hero").z, 5, 15);
        Assert.True(car.kmph > 0.3f);
        Assert.NotEqual(0, Obj("wheelBLMesh").transform.localEulerAngles.x);
        // The needle's z angle is -30 degrees per kmph, and localEulerAngles reports 0 to 360,
        // hence the -360; e.g. 2 kmph shows as 300, and 300 - 360 = -60.
        Assert.Equal(car.kmph * -30, Obj("needle").transform.localEulerAngles.z - 360, 1);

        Do("send hero BackDn");
        // BackDn lights both taillights; a second of it slows the car, and BackUp turns them off.
        Assert.True(Obj("taillightL").GetComponent<Light>().enabled && Obj("taillightR").GetComponent<Light>().enabled);
        float fast = car.kmph;
        Do("wait 1", "send hero BackUp");
        Assert.False(Obj("taillightL").GetComponent<Light>().enabled);
        Assert.True(car.kmph < fast);

        Do("send hero LeftDn", "wait 0.3", "send hero LeftUp");
        // Steering left for 0.3 s swings the nose toward -x; 0.3 s of right arrow brings it back
        // near straight.
        Assert.True(Obj("hero").transform.forward.x < -0.2f);
        Do("key RightArrow 0.3");
        Assert.InRange(Obj("hero").transform.forward.x, -0.1f, 1);
    }

    [Fact]
    public void OffTheTrackTheCarIsPutBackAndDrivingBackwardsShowsWrongWay()
    {
        Race();
        // Straight on, the bending track is left after about 90 units; the car keeps being put back on it.
        Do("send hero FrontDn", "wait 10");
        Assert.True(Obj("hero").GetComponent<heroR>().onRoad);
        Assert.InRange(OffRing("hero"), 0, 12);
        Assert.DoesNotContain("wrongWay", Do("show"));

        Start("roadster");
        Do("send controller playF", "send cam playF", "wait 6", "send hero FrontDn", "wait 2.5", "send hero LeftDn");
        // Holding left turns the car around; the loop steps 0.02 s at a time, at most 40 times,
        // until it faces almost straight down -z, then it drives that way for 2 s.
        for (int i = 0; i < 40 && Obj("hero").transform.forward.z > -0.95f; i++) Do("wait 0.02");
        Assert.Contains("wrongWay: WRONG WAY", Do("send hero LeftUp", "wait 2", "show"));
    }

    [Fact]
    public void LapCounterReachesTheFinalLapAndThePositionIsShown()
    {
        Race();
        // The rivals pull away from the parked car.
        Assert.Contains("position: 7", Do("wait 3", "show"));
        // After a lap's worth of waypoints, crossing the line starts the final lap.
        string shown = Do("set hero heroR currentWaypoint 61", "send hero FrontDn", "wait 3", "show");
        Assert.Contains("lapNo: 2", shown);
        Assert.Contains("position: 1", shown);
        Assert.NotNull(Obj("finallapSND(Clone)"));
    }

    [Fact]
    public void ACoinTouchedFliesToTheCounterForTenPoints()
    {
        Race();
        // Coins are counted by exact name, so a collected coin shows as one fewer; five seconds of
        // driving gets one, worth 10 points.
        int coins = Host.Objects().Count(g => g.name == "coin");
        Assert.Contains("pointsNo: 10", Do("send hero FrontDn", "wait 5", "show"));
        Assert.Equal(coins - 1, Host.Objects().Count(g => g.name == "coin"));
    }

    [Fact]
    public void FinishingFirstWinsAThousandAndARivalFinishingFirstLoses()
    {
        Race();
        // The car rolls over the line with the race's waypoints behind it.
        Do("set hero heroR currentWaypoint 141", "send hero FrontDn", "wait 1", "send hero FrontUp", "wait 1");
        // Finishing turns camLose on, 1000 points arrive within 3 s, the banner reaches full
        // scale, and 3 s later the title is back with the count reset to 3.
        Assert.True(Obj("camLose").activeSelf);
        Assert.Contains("pointsNo: 1000", Do("wait 3", "show"));
        Assert.Equal(Vector3.one, Obj("win100banner").transform.localScale);
        string reloaded = Do("wait 3", "show");
        Assert.Contains("countDown: 3", reloaded);
        Assert.Contains("shown 1", reloaded);
        Assert.True(Obj("bg").activeSelf);

        // Second race: e1 is set to waypoint 149 so it crosses first; the lose panel shows between
        // 1.5 and 4.5 s later, and the title follows.
        Do("send controller playF", "send cam playF", "wait 6", "set e1 eBodyR currentWaypoint 149", "wait 1.5");
        Assert.True(Obj("camLose").activeSelf);
        Assert.False(Obj("lose").activeSelf);
        Do("wait 3");
        Assert.True(Obj("lose").activeSelf);
        reloaded = Do("wait 2", "show");
        Assert.Contains("countDown: 3", reloaded);
        Assert.Contains("shown 2", reloaded);
    }

    [Fact]
    public void RivalsDriveTheirWaypointsAndSlowDownOnSlowPatches()
    {
        Race();
        Do("wait 12");
        foreach (string e in Rivals)
        {
            eBodyR rival = Obj(e).GetComponent<eBodyR>();
            // After 12 s every rival has passed waypoint 9, stays within 12 of the ring and drives
            // with one of the three torques the test allows.
            Assert.True(rival.currentWaypoint >= 9, e + " at waypoint " + rival.currentWaypoint);
            Assert.InRange(OffRing(e), 0, 12);
            Assert.Contains(rival.EngineTorque, new float[] { 450, 550, 650 });
        }
    }

    [Fact]
    public void TheCarsStopCountingAtTheirLastWaypoint()
    {
        Race();
        // Over the line, the car and a rival are set near the end of the waypoints (two laps and 20 more); the player
        // steers the car toward its next one.
        Do("send hero FrontDn", "wait 2", "set hero heroR currentWaypoint 155", "set e1 eBodyR currentWaypoint 162");
        heroR car = Obj("hero").GetComponent<heroR>();
        // Steers toward the next waypoint by its local x, with a dead zone of 2 either side, in
        // 0.1 s steps, at most 300, until the car reaches waypoint 169.
        for (int i = 0; i < 300 && car.currentWaypoint < 169; i++)
        {
            Vector3 to = car.transform.InverseTransformPoint(car.waypoint[car.currentWaypoint].transform.position);
            Do(to.x < -2 ? "send hero LeftDn" : "send hero LeftUp", to.x > 2 ? "send hero RightDn" : "send hero RightUp", "wait 0.1");
        }
        Do("wait 3");
        // Both cars hold at 169 and the log holds no exception line, so driving on past the last
        // waypoint must not throw.
        Assert.Equal(169, car.currentWaypoint);
        Assert.Equal(169, Obj("e1").GetComponent<eBodyR>().currentWaypoint);
        Assert.DoesNotContain(Debug.log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void TheNextRaceIsRunAtNight()
    {
        Start("roadster");
        // nextF moves to race 2 within 0.1 s, with the day light off and the night light on.
        Do("send controller nextF", "wait 0.1");
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneR>().scene);
        Assert.False(Obj("daytLights").GetComponent<Light>().enabled);
        Assert.True(Obj("nightLights").GetComponent<Light>().enabled);
    }

    [Fact]
    public void EscapeResumeSoundNightColourAndCamerasWork()
    {
        Start("roadster");
        orientationR ori = Obj("orientation").GetComponent<orientationR>();
        Do("wait 1.5");
        // orientationR puts cam2 at its landscape position; setting oo to 1 moves cam2 and cam3 to
        // their portrait positions within a second.
        Assert.Equal(ori.cam2landscapeV, At("cam2"));
        Do("set orientation orientationR oo 1", "wait 1");
        Assert.Equal(ori.cam2portraitV, At("cam2"));
        Assert.Equal(ori.cam3portraitV, At("cam3"));

        Do("send hero bodyRF");
        // bodyRF leaves only the bodyR mesh showing.
        Assert.Equal(new[] { false, true, false }, new[] { "bodyY", "bodyR", "bodyB" }.Select(b => Obj(b).GetComponent<MeshRenderer>().enabled));
        Do("send controller nightF");
        // nightF turns on spotL0 to spotL7, swaps dayL for nightL and sets the skybox to
        // nightRaceMat.
        Assert.All(Enumerable.Range(0, 8), i => Assert.True(Obj("spotL" + i).activeSelf));
        Assert.False(Obj("dayL").activeSelf);
        Assert.True(Obj("nightL").activeSelf);
        Assert.Same(Obj("controller").GetComponent<controllerR>().nightRaceMat, RenderSettings.skybox);
        Do("send controller sndF");
        // Each sndF toggles the listener volume between 0 and 1.
        Assert.Equal(0, AudioListener.volume);
        Do("send controller sndF");
        Assert.Equal(1, AudioListener.volume);

        // Escape does nothing on the title; resume hides it; in the race Escape starts it again.
        Do("key Escape");
        Assert.True(Obj("bg").activeSelf);
        Do("send controller resumeF");
        Assert.False(Obj("bg").activeSelf);
        // resumeF hides the title and leaves a button(Clone) behind.
        Assert.NotNull(Obj("button(Clone)"));
        Do("send controller playF", "send cam playF", "wait 4", "key Escape");
        Assert.True(Obj("bg").activeSelf);
        // Escape during the race brings the title back with the count reset to 3.
        Assert.Contains("countDown: 3", Do("show"));
    }
}
