/*
 * Plays the shootingball scene: Play drops the leaves and arms the cannon, then clicks shoot the
 * ball in hand at a grid of balls. Helpers rebuild the grid from live objects and march a straight
 * line from the ball in hand to predict which grid ball a shot touches first, so tests pick
 * targets they can hit cleanly. Tests cover the level layout, aiming, swapping the ball in hand,
 * same-colour groups dropping and scoring, other colours taking a free slot, unlinked balls
 * falling, birds, the descending grid, winning, pausing, retry and sending points to the bank.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShootingballTests : SceneTest
{
    // Played with the game server up: offline, the net watchdog pauses a game behind its notice.
    public ShootingballTests() { Online(); }

    /// <summary>
    /// These look objects up again on each use, so they follow the ball in hand and the next ball
    /// as they change.
    /// </summary>
    static heroB Hero { get { return Obj("hero").GetComponent<heroB>(); } }
    static GameObject Next { get { return Obj("beforeBall").GetComponent<beforeBallB>().ball; } }
    static int Points { get { return Obj("pointsNo").GetComponent<points>().mq; } }
    static float Dist(GameObject a, Vector3 b) { return (a.transform.position - b).magnitude; }
    /// <summary>
    /// A ball is held in the grid when it has a parent and a kinematic body; null or destroyed
    /// objects give false through Unity's bool conversion.
    /// </summary>
    static bool Held(GameObject g) { return g && g.GetComponent<Rigidbody>().isKinematic && g.transform.parent != null; }

    /// <summary>Play, the leaves' endFall, and the cannon is armed.</summary>
    void Begin()
    {
        Start("shootingball");
        Do("send controller playF", "send controller BeginGameTrig", "send fallingLfsL_Trig endFall");
    }

    static GameObject[] Grid()
    {
        // Grid balls are active, on layer 8, exactly at y 0, with a sphere collider and a
        // kinematic body, so a freed ball drops out once its body turns non-kinematic or it leaves
        // y 0.
        return Host.Objects().Where(g => g.activeInHierarchy && g.layer == 8 && g.transform.position.y == 0 && g.GetComponent<SphereCollider>() && g.GetComponent<Rigidbody>().isKinematic).ToArray();
    }

    /// <summary>The grid ball a shot toward `to` touches first, or null when another one is touched within the same physics step.</summary>
    static GameObject FirstHit(Vector3 to)
    {
        Vector3 p = Hero.initialBall.transform.position, d = (to - p).normalized;
        GameObject[] grid = Grid();
        // Steps 0.05 along the shot, out to 30 units, and the first grid ball within 1 of that
        // point is touched.
        for (float s = 0; s < 30; s += 0.05f)
        {
            GameObject hit = grid.FirstOrDefault(g => Dist(g, p + d * s) <= 1);
            // If another ball is within 1 of a point 0.45 further on, the two are too close to
            // tell apart and null is returned.
            if (hit) return grid.Any(g => g != hit && Dist(g, p + d * (s + 0.45f)) <= 1) ? null : hit;
        }
        return null;
    }

    /// <summary>The lowest ball of this colour that a shot reaches cleanly.</summary>
    static GameObject Front(System.Func<string, bool> colour)
    {
        // Birds, tag k, are left out; the lowest-z ball of the wanted colour that FirstHit
        // confirms is chosen, or null if none is.
        return Grid().Where(g => colour(g.tag) && g.tag != "k").OrderBy(g => g.transform.position.z).FirstOrDefault(g => FirstHit(g.transform.position) == g);
    }

    /// <summary>A click on the background 4 units from the ball in hand, on the line to `to`.</summary>
    void Shoot(Vector3 to)
    {
        Vector3 p = Hero.initialBall.transform.position;
        // Only the direction matters: the click lands 4 units out on the line, on the background
        // rather than on a ball.
        Click(p + (to - p).normalized * 4);
    }

    void Click(Vector3 at)
    {
        Vector3 s = Camera.main.WorldToScreenPoint(at);
        // InvariantCulture keeps a dot as the decimal point in the command on any machine locale.
        Do(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", s.x, s.y));
    }

    /// <summary>Shots that pass right of the grid to the top limit, until the ball in hand and the next differ.</summary>
    void TwoColours()
    {
        // Clicks at (5, 0, 1.5), 2 s apart, until the ball in hand and the next have different
        // tags.
        while (Hero.initialBall.tag == Next.tag) { Click(new Vector3(5, 0, 1.5f)); Do("wait 2"); }
    }

    [Fact]
    public void PlayDropsTheLeavesArmsTheCannonAndLaysOutTheLevel()
    {
        Start("shootingball");
        Assert.Contains("playBtn: Play", Do("show"));
        Do("send controller playF", "send controller BeginGameTrig", "wait 0.2");
        // Before endFall every falling leaf plays fall and the cannon can't fire; endFall arms it,
        // hides Play and turns the dimmer off.
        Assert.All(Obj("controller").GetComponent<controllerB>().leafsFall, l => Assert.Equal("fall", l.GetComponent<Animation>().playing));
        Assert.False(Hero.canPress);
        string shown = Do("send fallingLfsL_Trig endFall", "show");
        Assert.True(Hero.canPress);
        Assert.DoesNotContain("playBtn", shown);
        Assert.False(Obj("dimmer").activeSelf);

        GameObject[] levels = Obj("scramble").GetComponent<scramble>().levels;
        // Entries 1 and 2 of levels are on and 3 off.
        Assert.True(levels[1].activeSelf && levels[2].activeSelf && !levels[3].activeSelf);
        List<Vector3> sites = new List<Vector3>();
        for (int row = 0; row < Scenes.BallRows(1); row++)
            for (int col = 0; col < Scenes.LevelCols; col++)
                if (!Scenes.BirdSite(1, row, col)) sites.Add(Scenes.Site(row, col));
        // Every ball of levels entry 1 sits on a layout site that isn't a bird site, yet at least
        // one differs from the site of the same index by over 0.5, so the layout was shuffled.
        Vector3[] now = levels[1].transform.Cast<Transform>().Select(t => t.localPosition).ToArray();
        Assert.All(now, p => Assert.Contains(sites, s => (s - p).magnitude < 0.01f));
        Assert.Contains(Enumerable.Range(0, sites.Count), i => (sites[i] - now[i]).magnitude > 0.5f);
    }

    [Fact]
    public void AClickOnTheBackgroundShootsAlongThatLine()
    {
        Begin();
        GameObject ball = Hero.initialBall;
        Vector3 to = new Vector3(3, 0, 4);
        Shoot(to);
        Assert.False(Hero.canPress);
        Assert.True(ball.GetComponent<initialBallB>().shooted);
        // Speed 20 along the line from (0, 0, -1.5) to the target; e.g. (3, 0, 4) gives (3, 0,
        // 5.5) over its length 6.27, about (0.48, 0, 0.88), so about (9.6, 0, 17.6).
        Assert.True((ball.GetComponent<Rigidbody>().velocity - (to - new Vector3(0, 0, -1.5f)).normalized * 20).magnitude < 0.01f);
        Assert.Equal("atk", Hero.can.GetComponent<Animation>().playing);
    }

    [Fact]
    public void TheBasketOrLeftArrowSwapsTheBallInHandWithTheNext()
    {
        Begin();
        TwoColours();
        string inHand = Hero.initialBall.tag, next = Next.tag;
        // Clicking the basket swaps the ball in hand with the next; LeftArrow swaps them back and
        // the cannon can still fire.
        Click(Obj("basket").transform.position);
        Assert.Equal(next, Hero.initialBall.tag);
        Assert.Equal(inHand, Next.tag);
        Do("key LeftArrow");
        Assert.Equal(inHand, Hero.initialBall.tag);
        Assert.True(Hero.canPress);
    }

    [Fact]
    public void ASameColourHitDropsTheGroupAndItsCoinsScore()
    {
        Begin();
        GameObject target = Front(t => t == Hero.initialBall.tag);
        List<GameObject> group = new List<GameObject> { target };
        // group grows while the loop walks it: each member adds same-colour grid balls within 1.1,
        // so it ends as the connected group around target.
        for (int i = 0; i < group.Count; i++)
            group.AddRange(Grid().Where(g => g.tag == target.tag && !group.Contains(g) && Dist(g, group[i].transform.position) < 1.1f));
        Shoot(target.transform.position);
        Do("wait 0.5");
        Assert.All(group, g => Assert.False(Held(g)));
        Do("wait 3");
        // The score is at least 10 per ball of the group once they have fallen.
        Assert.True(Points >= 10 * group.Count);
        Assert.Contains("pointsNo: " + Points, Do("show"));
    }

    [Fact]
    public void ADifferentColourTakesTheNearestFreeSlot()
    {
        Begin();
        GameObject ball = Hero.initialBall;
        GameObject target = Front(t => t != ball.tag);
        // Free slots carry tag c; the stuck ball takes one, so the count drops by one.
        int slots = GameObject.FindGameObjectsWithTag("c").Length;
        Shoot(target.transform.position);
        Do("wait 0.5");
        Assert.True(Held(ball));
        Assert.Equal("ballsP", ball.transform.parent.name);
        Assert.Equal(ball.tag + "(Clone)", ball.name);
        // The shot joins ballsP one unit from the ball it hit, named as a clone of its own colour,
        // and a new ball comes into hand.
        Assert.InRange(Dist(ball, target.transform.position), 0.99f, 1.01f);
        Assert.Equal(slots - 1, GameObject.FindGameObjectsWithTag("c").Length);
        Assert.NotEqual(ball, Hero.initialBall);
        Assert.True(Hero.canPress);
    }

    [Fact]
    public void BallsLeftWithNoLinkToTheTopFall()
    {
        Begin();
        GameObject target = Front(t => t == Hero.initialBall.tag);
        // Arranged: a top ball of another colour is moved off the grid, where nothing links it to the top.
        GameObject loose = Grid().Where(g => g.tag != target.tag && g.tag != "k").OrderBy(g => g.transform.position.z).Last();
        loose.transform.position = new Vector3(-5, 0, 3);
        // kept is a neighbour of target in another colour, which must stay after the group falls.
        GameObject kept = Grid().First(g => g.tag != target.tag && g != loose && Dist(g, target.transform.position) < 1.1f);
        // Moving loose must not change which ball the shot touches first.
        Assert.Equal(target, FirstHit(target.transform.position));
        Shoot(target.transform.position);
        Do("wait 0.6");
        // loose is still held 0.6 s after the shot and has fallen 0.6 s later, while kept stays.
        Assert.True(Held(loose));
        Do("wait 0.6");
        Assert.False(Held(loose));
        Assert.True(Held(kept));
    }

    [Fact]
    public void ThreeFreedBirdsGive50EachAndTheSweepEndsTheLevel()
    {
        Begin();
        for (int i = 0; i < 3; i++)
        {
            GameObject bird = Grid().First(g => g.tag == "k" && FirstHit(g.transform.position) == g);
            Shoot(bird.transform.position);
            Do("wait 0.6");
            // Each freed bird adds 50, so the score reads 50, 100, 150.
            Assert.Equal(50 * (i + 1), Points);
        }
        Do("wait 1");
        // With three birds nested the eraser triggers; 4 s later colliderApplier is gone and
        // interSceneB.scene is 2.
        Assert.Equal(3, Hero.nestedBirds);
        Assert.True(Obj("eraser").GetComponent<eraserB>().trig);
        Do("wait 4");
        Assert.Null(Obj("colliderApplier"));
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneB>().scene);
    }

    [Fact]
    public void TheGridComesDownAndABallAtTheBottomStartsTheSweep()
    {
        Begin();
        Transform level = Obj("level1").transform;
        float z = level.position.z;
        Do("wait 2");
        // In 2 s the level moves down by more than 0.09 along z.
        Assert.True(level.position.z < z - 0.09f);
        Shoot(Front(t => t != Hero.initialBall.tag).transform.position);
        // Raising ballsB.spd to 4 brings the grid to the bottom within 2 s; ballsB is then
        // removed, the eraser triggers, and 2 s later colliderApplier is gone.
        Do("set ballsP ballsB spd 4", "wait 2");
        Assert.Null(Obj("ballsP").GetComponent<ballsB>());
        Assert.True(Obj("eraser").GetComponent<eraserB>().trig);
        Do("wait 2");
        Assert.Null(Obj("colliderApplier"));
    }

    [Fact]
    public void WinningGives100ShowsTheBannerAndLoadsTheNextLevelWithThePoints()
    {
        Begin();
        // winningF gives 100 points by 1.7 s and enables win100, whose banner is at full scale 0.3
        // s later.
        Do("send controller winningF", "wait 1.7");
        Assert.Equal(100, Points);
        Assert.True(Obj("win100").GetComponent<win100>().enabled);
        Do("wait 0.3");
        Assert.Equal(Vector3.one, Obj("win100").transform.localScale);
        // About 2.6 s later scene 2 is loaded with the points carried, level3 active and level1
        // off, and the cannon can fire.
        string shown = Do("wait 2.6", "show");
        Assert.Equal(2, Obj("interScene").GetComponent<interSceneB>().scene);
        Assert.Contains("pointsNo: 100", shown);
        Assert.True(Obj("level3").activeSelf && !Obj("level1").activeSelf);
        Assert.True(Hero.canPress);
    }

    [Fact]
    public void EscapePausesResumeRetryClickSoundAndSoundOnOff()
    {
        Begin();
        // Escape stops time and shows Resume and Retry; resumeF restarts time, hides them and
        // leaves a buttonSnd clone.
        string shown = Do("key Escape", "show");
        Assert.Contains("timeScale 0", shown);
        Assert.Contains("resBtn: Resume", shown);
        Assert.Contains("retBtn: Retry", shown);
        shown = Do("send controller resumeF", "show");
        Assert.Contains("timeScale 1", shown);
        Assert.DoesNotContain("resBtn", shown);
        Assert.NotNull(Obj("buttonSnd(Clone)"));
        Do("send controller sndF");
        Assert.Equal(0, AudioListener.volume);
        Do("send controller sndF");
        Assert.Equal(1, AudioListener.volume);
        // Retry keeps the 50 points and restarts scene 1 with level1 on and time running.
        shown = Do("send pointsNo plus50", "key Escape", "send controller retryF", "wait 0.1", "show");
        Assert.Contains("timeScale 1", shown);
        Assert.Contains("pointsNo: 50", shown);
        Assert.Equal(1, Obj("interScene").GetComponent<interSceneB>().scene);
        Assert.True(Obj("level1").activeSelf);
    }

    [Fact]
    public void ThePointsGoToTheBankAndBackToTheDashboard()
    {
        Begin();
        updateTickets user = Obj("currentUser").GetComponent<updateTickets>();
        int before = user.totalTickets;
        // g2b stops time and shows 50 points to send; gotoBankF loads the dashboard, with the
        // points either held in game2dashboard or already added to totalTickets, and interScene is
        // gone.
        string shown = Do("send pointsNo plus50", "send Canvas g2b", "show");
        Assert.Contains("timeScale 0", shown);
        Assert.Contains("points2send: 50", shown);
        Assert.DoesNotContain("settings", shown);
        shown = Do("send Canvas gotoBankF", "show");
        Assert.Contains("scene dashboard timeScale 1", shown);
        Assert.True(user.game2dashboard == 50 || user.totalTickets == before + 50);
        Assert.Null(Obj("interScene"));
    }
}
