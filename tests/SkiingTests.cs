/*
 * Drives the skiing scene through text commands and checks each game job against the scene's
 * objects, UI text and physics state. Every test starts the scene itself, either directly or
 * through Run, and then alternates send, key, touch and wait commands with assertions on the show
 * output or on live components. The helper properties look the hero up again on every access, so a
 * test always reads the current object. Ground measures height above the slope by casting down
 * onto layer 12. Because the constructor runs before each test body, every test starts with the
 * server online.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The "skiing" scene: each job, driven through play/'s commands.</summary>
public class SkiingTests : SceneTest
{
    // Played with the game server up: offline, the net watchdog pauses a game behind its notice.
    public SkiingTests() { Online(); }

    /// <summary>
    /// Looked up by name on every read rather than cached, like Body and Anim below.
    /// </summary>
    heroI Hero { get { return Obj("hero").GetComponent<heroI>(); } }
    Rigidbody Body { get { return Obj("hero").GetComponent<Rigidbody>(); } }
    string Anim { get { return Obj("hero").GetComponent<Animation>().playing; } }
    /// <summary>
    /// Counts live objects by exact name. Spawned copies carry the "(Clone)" suffix, so names like
    /// "tree(Clone)" count only the copies and not the prefab-named originals.
    /// </summary>
    int Count(string name) { return Host.Objects().Count(g => g.name == name); }
    static float Ground(Vector3 at)
    {
        RaycastHit hit;
        // The ray starts at y 5000 and reaches 15000 down, so any ground on layer 12 between y
        // 5000 and -10000 is found; the mask 1 << 12 selects that single layer.
        Physics.Raycast(new Vector3(at.x, 5000, at.z), Vector3.down, out hit, 15000, 1 << 12);
        return hit.point.y;
    }
    /// <summary>The title is gone and the first touch (away from the arrows) has started the run.</summary>
    void Run() { Start("skiing"); Do("send controller playF", "touch 400 240"); }

    [Fact]
    public void HelmetColourPicksArrowsSuitAndButtonSize()
    {
        // Before any helmet is chosen the right arrow already uses the red texture.
        Start("skiing");
        Assert.Same(Hero.aRitR, Hero.arrowR.texture);
        // Choosing green swaps both arrows, the suit texture and the first accessory texture to
        // green.
        Do("send controller playF", "send controller greenF");
        controllerI c = Obj("controller").GetComponent<controllerI>();
        Assert.Same(Hero.aRitG, Hero.arrowR.texture);
        Assert.Same(Hero.aLftG, Hero.arrowL.texture);
        Assert.Same(c.hG, c.heroColor.material.mainTexture);
        Assert.Same(c.acceG, c.heroAcce[0].material.mainTexture);
        // Widths are in red, green, blue order: only the chosen button is enlarged to 180, and the
        // others stay at 150.
        Assert.Equal(new[] { 150f, 180f, 150f }, new[] { c.helmetR.sizeDelta.x, c.helmetG.sizeDelta.x, c.helmetB.sizeDelta.x });
        // A later choice moves the enlarged size and the arrow textures to blue.
        Do("send controller blueF");
        Assert.Same(Hero.aRitB, Hero.arrowR.texture);
        Assert.Equal(180f, c.helmetB.sizeDelta.x);
    }

    [Fact]
    public void PlayLeavesTitleAndFirstRightArrowStartsTheRun()
    {
        Start("skiing");
        // Even after a one-second wait the title holds time at scale 0.
        string title = Do("wait 1", "show");
        Assert.Contains("timeScale 0", title);
        Assert.Contains("playBtn: Play", title);
        string play = Do("send controller playF", "show");
        Assert.Contains("timeScale 1", play);
        Assert.DoesNotContain("playBtn", play);
        Assert.True(Obj("helmetRR").activeSelf);
        Assert.Equal(0, Count("tree(Clone)"));
        // The right arrow starts the run. 2.1 s later the helmet buttons and swipe hint are
        // hidden, the title sound is gone, gravity acts, the first trees, coin set and rock are
        // placed, and snowballs are scheduled on the distributer.
        Do("key RightArrow", "wait 2.1");
        Assert.False(Obj("helmetRR").activeSelf);
        Assert.True(Hero.arrowR.enabled);
        Assert.False(Obj("swipeU").activeSelf);
        Assert.Null(Obj("bgTitleSnd"));
        Assert.True(Body.useGravity && !Body.isKinematic);
        Assert.True(Count("tree(Clone)") >= 2);
        Assert.Equal(1, Count("coins(Clone)"));
        Assert.Equal(1, Count("rockMy(Clone)"));
        Assert.True(Obj("controller").GetComponent<distributerI>().IsInvoking("snowBallF"));
    }

    [Fact]
    public void SteerWithArrowKeysAndArrowButtonsAndReleasePushesOn()
    {
        Run();
        Do("wait 1");
        // The speed after one second of gliding is the baseline for the push check below.
        float speed = Body.velocity.magnitude;
        // Holding left for half a second turns the skier (forward.x below -0.3), drifts it left of
        // x -0.1, plays one side-ski sound and keeps the stand animation.
        Do("key LeftArrow 0.5");
        Assert.Equal(1, Count("skiSideSnd(Clone)"));
        Assert.Equal("stand", Anim);
        float left = Obj("hero").transform.forward.x;
        Assert.True(left < -0.3f, "turned left: " + left);
        Assert.True(Obj("hero").transform.position.x < -0.1f);
        Do("wait 1");
        // Once the key is released the skier is pushed on, gaining more than 8 in speed within a
        // second.
        Assert.True(Body.velocity.magnitude - speed > 8, "pushed on: " + speed + " -> " + Body.velocity.magnitude);
        // The touch at 730,60 lands on an arrow button. It turns the skier back right, raising
        // forward.x by at least 0.01, and plays a second side sound.
        Do("touch 730 60 0 1");
        Assert.Equal(2, Count("skiSideSnd(Clone)"));
        Assert.True(Obj("hero").transform.forward.x > left + 0.01f, "turned right by the arrow button");
    }

    [Fact]
    public void PushWithSwipeOrUpArrowAndHopWithDownArrowOrSwipe()
    {
        Run();
        // An upward swipe of 40 pushes: the push animation plays and speed lands within 49..51.
        Do("wait 0.5", "touch 400 100 0 40");
        Assert.Equal("push", Anim);
        Assert.InRange(Body.velocity.magnitude, 49, 51);
        // The down arrow hops: 0.3 s later the hero is more than 3 above the ground, and it is
        // back on it 2 s after that.
        Do("key DownArrow", "wait 0.3");
        Transform hero = Obj("hero").transform;
        Assert.True(hero.position.y - Ground(hero.position) > 3, "hopped");
        Do("wait 2");
        Assert.True(Hero.onGround);
        // A downward swipe of 40 hops in the same way as the key.
        Do("touch 400 300 0 -40", "wait 0.3");
        Assert.True(hero.position.y - Ground(hero.position) > 3, "hopped by a swipe down");
        Do("wait 2");
        // Speed has left the 49..51 band by now, so the check below proves that the up arrow alone
        // sets it there.
        Assert.NotInRange(Body.velocity.magnitude, 49, 51);
        Do("key UpArrow");
        Assert.Equal("push", Anim);
        Assert.InRange(Body.velocity.magnitude, 49, 51);
    }

    [Fact]
    public void GroundAndAirAnimationsSoundsAndSnowParticles()
    {
        Run();
        Do("wait 1.5");
        ParticleEmitter snow = Obj("snowParticles").GetComponent<ParticleEmitter>();
        Assert.True(Hero.onGround && snow.emit);
        // The snow particle size follows speed: minSize equals kmph / 70, so 35 km/h gives 0.5. It
        // must be above zero while the skier moves.
        Assert.Equal(Hero.kmph / 70, Hero.partL.minSize);
        Assert.True(Hero.partL.minSize > 0);
        // A hop is a roll ("turn") in the air; "jump" shows when the skier leaves the ground without rolling.
        Do("key DownArrow", "wait 0.6");
        // 0.6 s after the hop the skier is airborne: one jump sound, no snow and no landing sound
        // yet.
        Assert.Equal("turn", Anim);
        Assert.Equal(1, Count("jumpSnd(Clone)"));
        Assert.False(Hero.onGround || snow.emit);
        Assert.Equal(0, Count("landingSnd(Clone)"));
        // By 2.1 s after the hop it has landed: the land animation, exactly one landing sound, and
        // snow emitting again.
        Do("wait 1.5");
        Assert.Equal("land", Anim);
        Assert.Equal(1, Count("landingSnd(Clone)"));
        Assert.True(Hero.onGround && snow.emit);
    }

    [Fact]
    public void TouchedCoinFliesToCollectorForFivePoints()
    {
        Run();
        Do("wait 1.3");
        // Steer onto the first coin ahead.
        GameObject coin = Obj("coin");
        // In the hero's own frame Atan2(x, z) is 0 straight ahead and positive to the right; for
        // example x 1, z 1 gives 45 degrees.
        Vector3 at = Obj("hero").transform.InverseTransformPoint(coin.transform.position);
        float angle = (float)System.Math.Atan2(at.x, at.z) * Mathf.Rad2Deg;
        // The key is held for angle / trunSpd seconds, which is the time the turn rate needs to
        // face the coin. Invariant culture always formats the decimal separator as a dot.
        Do((angle > 0 ? "key RightArrow " : "key LeftArrow ") + (System.Math.Abs(angle) / Hero.trunSpd).ToString(System.Globalization.CultureInfo.InvariantCulture));
        Assert.Contains("pointsNo: 0", Do("show"));
        // Within 3.5 s the coin is taken and destroyed, one sound and one coin2points effect
        // spawn, and the count reaches 5.
        Assert.Contains("pointsNo: 5", Do("wait 3.5", "show"));
        Assert.True(coin == null);
        Assert.Equal(1, Count("coinsSnd(Clone)"));
        Assert.Equal(1, Count("coin2points(Clone)"));
    }

    [Fact]
    public void SprayedCoinsBurstAroundTheSkier()
    {
        Run();
        // After a push, the hero's spray message spills five coins, each one 1.5 to 2.5 from the
        // skier.
        Do("key UpArrow", "wait 0.2", "send hero spray");
        GameObject[] coins = Host.Objects().Where(g => g.name == "coinSpill(Clone)").ToArray();
        Assert.Equal(5, coins.Length);
        Assert.All(coins, c => Assert.InRange((c.transform.position - Obj("hero").transform.position).magnitude, 1.5f, 2.5f));
    }

    [Fact]
    public void WinKeyGivesThousandBannerAndNextLevelLoseKeyOffersRetry()
    {
        Start("skiing");
        // The w key wins at once. 2.5 s later the count is 1000 and the win100 banner is at full
        // scale.
        Do("send controller playF", "key w", "wait 2.5");
        Assert.Contains("pointsNo: 1000", Do("show"));
        Transform banner = Obj("win100").transform;
        Assert.Equal(1f, banner.localScale.x);
        // Another 2.5 s shrinks the banner to 0 and stops time behind the Next button, and the
        // show output reports shown 1.
        string won = Do("wait 2.5", "show");
        Assert.Equal(0f, banner.localScale.x);
        Assert.Contains("timeScale 0", won);
        Assert.Contains("nxtBtn: Next", won);
        Assert.Contains("shown 1", won);
        // Next returns to the title with the 1000 points kept, no other menu buttons, and the
        // interScene counter at 1.
        string next = Do("send controller nextF", "show");
        Assert.Contains("playBtn: Play", next);
        Assert.DoesNotContain("nxtBtn", next);
        Assert.DoesNotContain("retBtn", next);
        Assert.DoesNotContain("resBtn", next);
        Assert.Contains("pointsNo: 1000", next);
        Assert.Equal(1, Obj("interScene").GetComponent<interSceneI>().scene);
        // The l key loses: time stops behind Retry, and the shown count rises to 2.
        string lost = Do("send controller playF", "key l", "show");
        Assert.Contains("timeScale 0", lost);
        Assert.Contains("retBtn: Retry", lost);
        Assert.Contains("shown 2", lost);
        // After Retry the bank panel still offers all 1000 points, and no exception may have been
        // logged along the way.
        string retry = Do("send controller retryF", "send Canvas g2b", "show");
        Assert.Contains("playBtn: Play", retry);
        Assert.Contains("points2sendObj: 1000", retry);
        Assert.DoesNotContain("retBtn", retry);
        Assert.DoesNotContain(Debug.log, l => l.StartsWith("Exception"));
    }

    [Fact]
    public void EscapePausesResumeGoesOnSoundTurnsOffAndOn()
    {
        Start("skiing");
        // Escape on the title does nothing; only after Play does it pause the game with Resume and
        // Retry.
        Assert.DoesNotContain("resBtn", Do("key Escape", "show"));
        string paused = Do("send controller playF", "key Escape", "show");
        Assert.Contains("timeScale 0", paused);
        Assert.Contains("resBtn: Resume", paused);
        Assert.Contains("retBtn: Retry", paused);
        string resumed = Do("send controller resumeF", "show");
        Assert.Contains("timeScale 1", resumed);
        Assert.DoesNotContain("resBtn", resumed);
        // Each sndF flips the listener volume, first from full to zero and then back.
        Do("send controller sndF");
        Assert.Equal(0f, AudioListener.volume);
        Do("send controller sndF");
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void PointsGoToTheBank()
    {
        Start("skiing");
        Do("send controller playF", "key w", "wait 2.1");
        // g2b opens the bank panel: time stops, the 1000 points are offered, and the settings
        // button stays hidden until exitgotoBankF closes the panel.
        string panel = Do("send Canvas g2b", "show");
        Assert.Contains("timeScale 0", panel);
        Assert.Contains("points2sendObj: 1000", panel);
        Assert.DoesNotContain("settings", panel);
        string closed = Do("send Canvas exitgotoBankF", "show");
        Assert.Contains("timeScale 1", closed);
        Assert.Contains("settings: Bank", closed);
        Assert.DoesNotContain("points2sendObj", closed);
        // gotoBankF loads the dashboard scene, and the points reach the currentUser's
        // updateTickets component.
        Assert.Contains("scene dashboard", Do("send Canvas g2b", "send Canvas gotoBankF", "show"));
        Assert.Equal(1000, Obj("currentUser").GetComponent<updateTickets>().game2dashboard);
        Assert.Contains("points2sendObj: 0", Do("load skiing", "send Canvas g2b", "show"));   // the loaded scene has started
    }

    [Fact]
    public void RampsTubesRocksAndSnowballsLieOnTheGroundAndFinishRemovesClones()
    {
        Run();
        // 15.7 s of run lets ramps, tubes, rocks and snowballs be laid along the course and the
        // finish appear.
        Do("wait 15.7");
        Transform finish = Obj("finish").transform;
        GameObject[] laid = Host.Objects().Where(g => g.name == "ramp(Clone)" || g.name == "tube(Clone)").ToArray();
        Assert.NotEmpty(laid);
        foreach (GameObject g in laid)
        {
            // Ramps and tubes sit sunk, with their origin 0.2 to 1.5 below the ground, and none is
            // left within 20 of the finish on x or z in the finish's own frame.
            Assert.InRange(g.transform.position.y - Ground(g.transform.position), -1.5f, -0.2f);
            Vector3 f = finish.InverseTransformPoint(g.transform.position);
            Assert.False(System.Math.Abs(f.x) < 20 && System.Math.Abs(f.z) < 20, "left inside the finish");
        }
        // Rocks above y 3500 are left out of the check. The others rest 0.5 below the ground, to
        // two decimal places.
        GameObject[] rocks = Host.Objects().Where(g => g.name == "rockMy(Clone)" && g.transform.position.y < 3500).ToArray();
        Assert.NotEmpty(rocks);
        foreach (GameObject g in rocks) Assert.Equal(Ground(g.transform.position) - 0.5f, g.transform.position.y, 2);
        // The first snowball without a Rigidbody must hover 0.5 to 2 above the ground with its
        // smoke emitting.
        GameObject ball = Host.Objects().First(g => g.name == "snowBall(Clone)" && g.GetComponent<Rigidbody>() == null);
        Assert.InRange(ball.transform.position.y - Ground(ball.transform.position), 0.5f, 2);
        Assert.True(ball.GetComponent<snowBallI>().partiSmoke.emit);
    }

    [Fact]
    public void TheDragScriptMovesATouchedBodyAndLeavesTheGround()
    {
        Start("skiing");
        Obj("CameraHero").AddComponent<cI>();   // Arranged: the drag script, which play/'s scene does not place.
        // A first touch away from the hero must raise no exception.
        Do("touch 100 20 10 0");
        Assert.DoesNotContain(Debug.log, l => l.StartsWith("Exception"));
        // The touch is aimed 0.5 above the hero's origin. The expected spot is that same screen
        // point at depth 5, so the drag must bring the hero within 0.01 of it.
        Vector3 on = Camera.main.WorldToScreenPoint(Obj("hero").transform.position + new Vector3(0, 0.5f, 0));
        Vector3 to = Camera.main.ScreenToWorldPoint(new Vector3(on.x, on.y, 5));
        Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch {0} {1} 1 0", on.x - 1, on.y));
        Assert.True((Obj("hero").transform.position - to).magnitude < 0.01f);
    }

    [Fact]
    public void HintIsBlueArrowsFollowTheScreenSize()
    {
        // The screen size is set before Start, so the arrows are laid out for 1280x720: 64-pixel
        // squares 32 in from the corners (1280 - 32 - 64 = 1184 for the right arrow), with the up
        // arrow at the centre.
        Screen.width = 1280; Screen.height = 720;
        Start("skiing");
        Assert.Equal(Color.blue, Obj("swipeU").GetComponent<GUIText>().material.color);
        Assert.Equal(new Rect(1184, 32, 64, 64), Hero.arrowR.pixelInset);
        Assert.Equal(new Rect(32, 32, 64, 64), Hero.arrowL.pixelInset);
        Assert.Equal(new Rect(640, 360, 64, 64), Obj("arrowUp").GetComponent<GUITexture>().pixelInset);
        // A width change is picked up within one short wait: 800 - 32 - 64 = 704.
        Screen.width = 800;
        Do("wait 0.02");
        Assert.Equal(704, Hero.arrowR.pixelInset.x);
    }
}
