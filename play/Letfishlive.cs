// The "letfishlive" scene: foosball in the x-y plane, seen from a camera at z -3.5. The hero's goal is on the left
// (goalPostH, x -3.3), the enemy's on the right (goalPostV, x 3.3). Rods stand along y and alternate from the left:
// h1 e1 h2 e2 h3 e3; the ball rolls at z -0.23.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    public static void Letfishlive()
    {
        Shared();
        NoNetNotice(null);
        Obj("interScene", null, typeof(interSceneF));

        GameObject ball = Obj("ball", null, typeof(SphereCollider), typeof(Rigidbody), typeof(ballFB));
        ball.transform.position = new Vector3(0, 0, -0.23f);
        ball.GetComponent<SphereCollider>().radius = 0.1f;
        ball.GetComponent<Rigidbody>().useGravity = false;      // the table holds it in Unity; here nothing would
        // Started at y -0.76 so that the first serve, 2.5 s after playF, rolls along y 0 into h2's middle figure.
        Obj("center", null, typeof(centerFB)).transform.position = new Vector3(-1, -0.76f, -0.23f);

        // Each goal: a net behind a solid, bouncy frame that leaves a mouth 1.2 wide and moves with its post. The net is
        // taller than the mouth, so the post's travel can't take it off a ball stopped in the mouth before the next serve.
        PhysicMaterial bouncy = new PhysicMaterial { bounciness = 1 };
        foreach (string post in new[] { "goalPostH", "goalPostV" })
        {
            GameObject p = Obj(post, null, typeof(goalPostFB));
            p.transform.position = new Vector3(post == "goalPostH" ? -3.3f : 3.3f, 0, -0.23f);
            BoxCollider net = Obj(post == "goalPostH" ? "goalV" : "goalH", p, typeof(BoxCollider)).GetComponent<BoxCollider>();
            net.transform.localPosition = Vector3.zero;
            net.size = new Vector3(0.4f, 2.8f, 0.6f);
            net.isTrigger = true;
            foreach (float y in new[] { -1.6f, 1.6f })
            {
                BoxCollider frame = Obj("frame", p, typeof(BoxCollider)).GetComponent<BoxCollider>();
                frame.transform.localPosition = new Vector3(0, y, 0);
                frame.size = new Vector3(0.8f, 2, 1);
                frame.sharedMaterial = bouncy;
            }
        }

        // The table's sides, top and bottom, and its ends behind each goal: solid, with a bouncy material as in the editor.
        foreach (Vector3 at in new[] { new Vector3(0, 2.2f, 0), new Vector3(0, -2.2f, 0), new Vector3(3.7f, 0, 0), new Vector3(-3.7f, 0, 0) })
        {
            BoxCollider side = Obj("side", null, typeof(BoxCollider)).GetComponent<BoxCollider>();
            side.transform.position = at + new Vector3(0, 0, -0.23f);
            side.size = at.y != 0 ? new Vector3(7.6f, 0.2f, 1) : new Vector3(0.2f, 4.6f, 1);
            side.sharedMaterial = bouncy;
        }

        // Rods: name, x, figures' offsets along the rod. A rod's local x runs along world y, its local -y toward the table.
        var rods = new[] {
            new { name = "e1", x = -1.5f, men = new[] { -0.7f, 0.7f } }, new { name = "e2", x = 0.5f, men = new[] { -1.2f, 0, 1.2f } },
            new { name = "e3", x = 2.5f, men = new[] { 0f } }, new { name = "h1", x = -2.5f, men = new[] { 0f } },
            new { name = "h2", x = -0.5f, men = new[] { -1.2f, 0, 1.2f } }, new { name = "h3", x = 1.5f, men = new[] { -0.7f, 0.7f } } };
        GameObject[] allRods = new GameObject[6], shakeTrigs = new GameObject[3];
        for (int i = 0; i < 6; i++)
        {
            bool hero = rods[i].name[0] == 'h';
            GameObject rod = Obj(rods[i].name, null, typeof(BoxCollider), hero ? typeof(rodFB) : typeof(rodsEnemyFB));
            rod.transform.position = new Vector3(rods[i].x, 0, -0.5f);
            rod.transform.eulerAngles = new Vector3(0, 270, 90);   // the rest angle rodsRotFB.del returns to
            rod.GetComponent<BoxCollider>().size = new Vector3(6, 0.1f, 0.1f);
            GameObject rot = Obj("rot", rod);
            rot.transform.localPosition = Vector3.zero;
            rot.transform.localRotation = Quaternion.identity;
            foreach (float at in rods[i].men)
            {
                GameObject man = hero ? Obj("charH", rot, typeof(BoxCollider), typeof(charHS)) : Obj("charV", rot, typeof(BoxCollider));
                man.transform.localPosition = new Vector3(at, -0.15f, 0);
                man.transform.localRotation = Quaternion.identity;
                man.GetComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.15f);
                man.GetComponent<BoxCollider>().isTrigger = true;
            }
            allRods[i] = rod;
            if (hero)
            {
                rod.tag = "rodHro";
                rod.GetComponent<rodFB>().h3Rot = rot;
                continue;
            }
            // In front of each enemy rod, on the side the ball comes from when the hero attacks.
            GameObject trig = Obj("shakeTrig", null, typeof(BoxCollider), typeof(shakeFB));
            trig.transform.position = new Vector3(rods[i].x - 0.3f, 0, -0.23f);
            trig.GetComponent<BoxCollider>().size = new Vector3(0.1f, 4, 0.4f);
            trig.GetComponent<BoxCollider>().isTrigger = true;
            trig.GetComponent<shakeFB>().myP = rod;
            trig.GetComponent<shakeFB>().hardness = 2;
            shakeTrigs[i] = trig;
        }
        Obj("mover", null).transform.position = new Vector3(0, 0, -0.5f);
        Obj("hero", null, typeof(heroFB)).GetComponent<heroFB>().p = 3;     // the cursor, at the rods' depth

        GameObject camObj = Obj("camObj", null, typeof(camObjFB));
        camObj.transform.position = new Vector3(0, -1, -0.23f);
        GameObject cam = Obj("Main Camera", null, typeof(Camera), typeof(camFB));
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, -1, -3.5f);
        cam.GetComponent<camFB>().tar = camObj;

        // The screen.
        GameObject pointsH = Obj("pointsH", null, typeof(RectTransform), typeof(Text), typeof(pointHSfb));
        GameObject pointsV = Obj("pointsV", null, typeof(RectTransform), typeof(Text), typeof(pointVSfb));
        GameObject pointsNo = Obj("pointsNo", null, typeof(RectTransform), typeof(Text), typeof(points));
        BankPanel();
        foreach (GameObject t in new[] { pointsH, pointsV, pointsNo }) t.GetComponent<Text>().text = "0";
        pointHSfb ph = pointsH.GetComponent<pointHSfb>();
        ph.reminder = Hidden(Obj("reminder", null, typeof(RectTransform)));
        ph.star = new GameObject[6];
        for (int i = 1; i < 6; i++)
        {
            ph.star[i] = Hidden(Obj("star" + i, null, typeof(RectTransform), typeof(starFB)));
            starFB s = ph.star[i].GetComponent<starFB>();
            s.aa = (RectTransform)ph.star[i].transform;
            s.a = 100;
            s.b = 150;
        }
        GameObject win = Obj("win100", null, typeof(RectTransform), typeof(AudioSource), typeof(win100));
        win.transform.localScale = new Vector3(0, 0, 1);
        win.GetComponent<win100>().aa = (RectTransform)win.transform;
        win.GetComponent<win100>().enabled = false;

        GameObject controller = Obj("controller", null, typeof(AudioSource), typeof(controllerFB));
        controllerFB c = controller.GetComponent<controllerFB>();
        c.allRods = allRods;
        c.shakeTrigObj = shakeTrigs;
        c.pointsNo = pointsNo;
        c.button = Prefab("button", typeof(AudioSource));
        c.loseSnd = Prefab("loseSnd", typeof(AudioSource));
        c.winSnd = Prefab("winSnd", typeof(AudioSource));
        c.bgB = Obj("bgB", null, typeof(RectTransform));
        c.btnBg = Obj("btnBg", null, typeof(RectTransform));
        c.playBtn = Obj("playBtn", null, typeof(RectTransform), typeof(Text));
        c.playBtn.GetComponent<Text>().text = "Play";
        c.resBtn = Hidden(Obj("resBtn", null, typeof(RectTransform), typeof(Text)));
        c.resBtn.GetComponent<Text>().text = "Resume";

        ballFB b = ball.GetComponent<ballFB>();
        b.pointsH = pointsH;
        b.pointsV = pointsV;
        b.hit = new AudioClip();
        b.newBall = new AudioClip();
        b.goalAny = new AudioClip();
    }
}
