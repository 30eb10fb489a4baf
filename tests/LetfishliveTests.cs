/*
 * Each test drives the foosball scene through SceneTest.Do command lines (send, wait, key, touch,
 * set, show) and asserts on object positions, ball velocity, active flags and the text that show
 * prints. Ball and the set command skip a rally by writing the ball and the score counters
 * directly. The constructor starts a fresh game server before loading the scene, so no test sees
 * another's server, and SceneTest seeds the host with 1. Objects are found by name alone, and a
 * missing one comes back null.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The foosball scene: serve, rods, kicks, goals, camera and pause, as the player meets them.</summary>
public class LetfishliveTests : SceneTest
{
    // Played with the game server up: offline, the net watchdog pauses a game behind its notice.
    public LetfishliveTests() { Online(); Start("letfishlive"); }

    /// <summary>
    /// A renamed scene object makes this throw a NullReferenceException instead of failing an
    /// assertion, since Obj returns null for an unknown name.
    /// </summary>
    Vector3 Pos(string name) { return Obj(name).transform.position; }
    /// <summary>
    /// Read afresh on each access, so two reads on either side of a Do call can differ.
    /// </summary>
    Vector3 BallV { get { return Obj("ball").GetComponent<Rigidbody>().velocity; } }

    /// <summary>Puts the ball where a rally would have brought it.</summary>
    void Ball(float x, float y, float vx)
    {
        // z -0.23 is the plane the serve puts the ball back on, as PlayServesTheBallFromTheCentre
        // asserts.
        Obj("ball").transform.position = new Vector3(x, y, -0.23f);
        Obj("ball").GetComponent<Rigidbody>().velocity = new Vector3(vx, 0, 0);
    }

    [Fact]
    public void PlayServesTheBallFromTheCentre()
    {
        Ball(1, 1, 0);
        // Do concatenates the output of all its lines, so menu holds what show printed before
        // playF ran.
        string menu = Do("show", "send controller playF", "wait 0.6");
        Assert.Contains("playBtn: Play", menu);
        Assert.Equal(new Vector3(0, 0, -0.23f), Pos("ball"));
        Assert.Equal(Vector3.zero, BallV);
        Assert.False(Obj("playBtn").activeSelf);
        Do("wait 2");
        Vector3 toCentre = (Pos("center") - Pos("ball")).normalized;
        // The third argument rounds both values to 2 decimals, and a dot product above 0.99 keeps
        // the heading within about 8 degrees of the centre.
        Assert.Equal(0.6f, BallV.magnitude, 2);
        Assert.True(Vector3.Dot(BallV.normalized, toCentre) > 0.99f);
    }

    [Fact]
    public void DraggingMovesAHeroRodWithinItsRange()
    {
        // Screen points on h1, h2, h3 (x -2.5, -0.5, 1.5) at y -0.6, seen from the camera at (0, -1, -3.5).
        var rods = new[] { new { name = "h1", x = 54, limit = 1.6f }, new { name = "h2", x = 331, limit = 0.75f }, new { name = "h3", x = 608, limit = 1.3f } };
        // One +30 step raises h1 by 0.08 and leaves h2 at 0, and the rod is no longer parented.
        Do("touch 54 295 0 30");
        Assert.Equal(0.08f, Pos("h1").y, 3);
        Assert.Equal(0f, Pos("h2").y);
        Assert.Null(Obj("h1").transform.parent);
        foreach (var r in rods)
        {
            // 25 steps of 0.08 reach 2.0, more than the largest limit of 1.6, so each rod must
            // stop at its limit.
            for (int i = 0; i < 25; i++) Do("touch " + r.x + " 295 0 30");
            Assert.Equal(r.limit, Pos(r.name).y, 3);
            // 45 steps of 0.08 cover 3.6, more than the 3.2 needed to go from +1.6 to -1.6.
            for (int i = 0; i < 45; i++) Do("touch " + r.x + " 295 0 -30");
            Assert.Equal(-r.limit, Pos(r.name).y, 3);
        }
    }

    [Fact]
    public void HeroFigureKicksTheBallTowardTheEnemyGoal()
    {
        // The serve rolls along y 0 into h2's middle figure.
        Do("send controller playF", "wait 3.15");
        GameObject rot = Obj("h2").transform.Find("rot").gameObject;
        Assert.Equal(2f, BallV.magnitude, 2);
        Assert.True(BallV.x > 1.9f);
        Assert.NotNull(rot.GetComponent<rodsRotFB>());
        Assert.NotEqual(Quaternion.identity, rot.transform.localRotation);
        // Within 0.3 s more, the spin component is gone and the figure is back upright.
        Do("wait 0.3");
        Assert.Null(rot.GetComponent<rodsRotFB>());
        Assert.Equal(Quaternion.identity, rot.transform.localRotation);
    }

    [Fact]
    public void EnemyRodJumpsToTheBallAndKicksItBack()
    {
        // The hero attacks high, past h3: the shake trigger before e3 brings its goalkeeper up to y 1.
        Ball(1.8f, 1.1f, 2);
        Assert.Equal(0f, Pos("e3").y);
        Do("wait 0.3");
        Assert.True(Pos("e3").y > 0.6f);
        Assert.Equal(2f, BallV.magnitude, 2);
        Assert.True(BallV.x < -1.9f);
        Assert.True(Obj("ball").GetComponent<ballFB>().enemyHit);
    }

    [Fact]
    public void GoalsInTheEnemyNetScoreAndEveryThirdWins()
    {
        // x 3 moving at +2 carries the ball into the enemy net; 1.1 s later the goal has been
        // counted.
        Ball(3, 0, 2);
        Do("wait 1.1");
        string shown = Do("show");
        Assert.Contains("pointsH: 1", shown);
        Assert.Contains("pointsNo: 100", shown);
        Do("wait 0.6");
        Assert.Equal(new Vector3(0, 0, -0.23f), Pos("ball"));
        Do("wait 2");

        // Setting the counter to 2 makes the next goal the third.
        Do("set pointsH pointHSfb points 2");
        Ball(3, 0, 2);
        Do("wait 1.1");
        Assert.Contains("pointsH: 3", Do("show"));
        Assert.True(Obj("reminder").activeSelf);
        Do("wait 1");
        Assert.True(Obj("star1").activeSelf);
        Do("wait 2.3");
        Assert.False(Obj("reminder").activeSelf);
        Assert.Equal(Vector3.one, Obj("win100").transform.localScale);
        Assert.Contains("pointsNo: 1200", Do("show"));
        // After the win the game is paused and one interstitial has been requested and shown.
        shown = Do("wait 2.6", "show");
        Assert.Contains("timeScale 0", shown);
        Assert.Contains("playBtn: Play", shown);
        Assert.Contains("interstitials requested 1, shown 1", shown);
        Assert.Equal(new Vector3(0, 0, 1), Obj("win100").transform.localScale);

        // The sixth goal shows the banner and the play button again.
        Do("send controller playF", "wait 2.6", "set pointsH pointHSfb points 5");
        Ball(3, 0, 2);
        shown = Do("wait 7", "show");
        Assert.True(Obj("star2").activeSelf);
        Assert.Contains("pointsNo: 2300", shown);
        Assert.Contains("playBtn: Play", shown);
        Assert.Contains("interstitials requested 1, shown 2", shown);
    }

    [Fact]
    public void ABallStoppedLowInTheMouthCountsOneGoalWhileThePostMoves()
    {
        // The post rises 0.4 and comes back while the ball waits in its net for the next serve.
        Ball(2.6f, Pos("goalPostV").y - 0.4f, 2);
        Assert.Contains("pointsH: 1", Do("wait 3", "show"));
    }

    [Fact]
    public void TheSidesBounceTheBallBackIntoPlay()
    {
        // A kick beside the enemy's goal comes back off its frame.
        Ball(2.6f, 1.5f, 2);
        Do("wait 0.5");
        // The frame reverses the +2 speed to exactly -2.
        Assert.Equal(-2, BallV.x, 2);
        Assert.InRange(Pos("ball").x, 1.8f, 2.4f);
        // The serve heads for the top side, comes back off it, then off the hero goal's frame above the mouth.
        Ball(0, 0, 0);
        // The ball waits 3.5 s at rest before playF serves it.
        Do("wait 3.5", "send controller playF", "wait 7");
        Assert.True(BallV.y < 0);
        Assert.InRange(Pos("ball").y, 1.5f, 2);
        Do("wait 3.2");
        Assert.True(BallV.x > 0);
        Assert.Contains("pointsV: 0", Do("show"));
    }

    [Fact]
    public void TheFifteenthGoalStartsTheGameAgain()
    {
        // At 14 the next goal is the fifteenth; 4.1 s after the kick the scene has reloaded with
        // the score and stars cleared.
        Do("set pointsH pointHSfb points 14");
        Ball(3, 0, 2);
        Assert.Contains("pointsH: 15", Do("wait 1.1", "show"));
        string shown = Do("wait 3", "show");
        Assert.Contains("scene letfishlive", shown);
        Assert.Contains("pointsH: 0", shown);
        Assert.Contains("playBtn: Play", shown);
        Assert.False(Obj("star5").activeSelf);
    }

    [Fact]
    public void AGoalDuringTheFifteenthsReminderStillLightsItsStarAndRestarts()
    {
        // Space scores a hero goal; the second comes while the fifteenth's reminder is up.
        Do("set pointsH pointHSfb points 14", "key Space", "wait 0.5", "key Space", "wait 0.6");
        Assert.True(Obj("star5").activeSelf);
        Assert.Contains("pointsH: 0", Do("wait 2.5", "show"));
    }

    [Fact]
    public void TheThirdGoalInTheHeroNetLosesTheRound()
    {
        Do("set pointsV pointVSfb points 2");
        Ball(-3, 0, -2);
        Assert.Contains("pointsV: 3", Do("wait 1.1", "show"));
        // The round is lost but time still runs; one second later it is paused, and pointsV is
        // back to 0.
        Assert.Contains("timeScale 1", Do("show"));
        string shown = Do("wait 1", "show");
        Assert.Contains("timeScale 0", shown);
        Assert.Contains("playBtn: Play", shown);
        Assert.Contains("shown 1", shown);
        Assert.Equal(0, Obj("pointsV").GetComponent<pointVSfb>().points);
    }

    [Fact]
    public void CameraFollowsTheBallWithinBoundsAndTargetsMove()
    {
        float post = Pos("goalPostV").y, centre = Pos("center").y;
        Ball(2, 1.8f, 0);
        Do("wait 3");
        // The camera sits 1 below the ball in y, but here it is held at x 0.7 and y 0.5 instead of
        // 2 and 0.8.
        Assert.Equal(new Vector3(0.7f, 0.5f, -3.5f), Pos("Main Camera"));
        Ball(0.3f, 0.2f, 0);
        Do("wait 3");
        Assert.Equal(0.3f, Pos("Main Camera").x, 2);
        // In bounds the camera tracks the ball: y 0.2 minus 1 gives -0.8.
        Assert.Equal(-0.8f, Pos("Main Camera").y, 2);
        Assert.InRange(Pos("center").y, centre + 1.7f, centre + 1.9f);
        Assert.NotEqual(post, Pos("goalPostV").y);
        Assert.InRange(Pos("goalPostV").y, -0.42f, 0.42f);
    }

    [Fact]
    public void EscapePausesPlayResumesSoundToggles()
    {
        // Escape pauses and lowers the controller's music to 0.25; playF resumes, and each sndF
        // flips AudioListener.volume between 0 and 1.
        Do("send controller playF", "wait 1");
        string shown = Do("key Escape", "show");
        Assert.Contains("timeScale 0", shown);
        Assert.Contains("resBtn: Resume", shown);
        Assert.True(Obj("bgB").activeSelf && Obj("btnBg").activeSelf);
        Assert.Equal(0.25f, Obj("controller").GetComponent<AudioSource>().volume);
        shown = Do("send controller playF", "show");
        Assert.Contains("timeScale 1", shown);
        Assert.DoesNotContain("resBtn", shown);
        Assert.False(Obj("bgB").activeSelf);
        Do("send controller sndF");
        Assert.Equal(0f, AudioListener.volume);
        Do("send controller sndF");
        Assert.Equal(1f, AudioListener.volume);
    }
}
