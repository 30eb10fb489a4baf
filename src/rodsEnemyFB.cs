/*
 * Drives an enemy rod named e1, e2 or e3. shakeDwn, sent by a shakeFB trigger, snaps the rod
 * toward the ball's side when the ball is beyond y ±1, then starts a shake unless goaled is set.
 * Update jitters the rod around the saved origin while shake_intensity decays. LateUpdate runs
 * last: it pins z and each rod's fixed x, clamps y by name and returns y to 0 whenever the ball is
 * more than 2 units away.
 */
using System;
using UnityEngine;

[Serializable]
public class rodsEnemyFB : UnityEngine.MonoBehaviour
{
    public GameObject controller;

    public Vector3 originPosition;

    public Quaternion originRotation;

    public GameObject ball;

    public int rdm;

    public float dist;

    public float shake_decay;

    public float shake_intensity;

    public bool goaled;

    public AudioClip shockSnd;

    public int hardness;

    public virtual void Start()
    {
        myT = transform;
        ball = GameObject.Find("ball");
        controller = GameObject.Find("controller");
        // hardness is copied once here, so later changes on the controller are not seen by this
        // rod.
        hardness = ((controllerFB)controller.GetComponent(typeof(controllerFB))).hardness;
    }

    public virtual void Update()
    {
        if (shake_intensity > 0)
        {
            // Each frame picks a random point inside a sphere whose radius is the current
            // intensity. Starting from 0.3 and losing 0.05 per frame, the jitter lasts about six
            // frames, so its length in time depends on frame rate.
            myT.position = (originPosition + (UnityEngine.Random.insideUnitSphere * shake_intensity));
            shake_intensity -= shake_decay;
        }
    }

    public virtual void Shake()
    {
        // While goaled is true, shakeDwn can still snap y, but no jitter starts.
        if (!goaled)
        {
            originPosition = myT.position;
            originRotation = myT.rotation;
            shake_intensity = 0.3f;
            shake_decay = 0.05f;
        }
    }

    public virtual void shakeDwn()
    {
        if ((name == "e1"))
        {
            // When the ball is between y -1 and 1, y is left as it is and only the shake applies.
            if (ball.transform.position.y > 1)
            {
                var _d = myT.position;
                _d.y = 0.8f;
                myT.position = _d;
            }

            if (ball.transform.position.y < -1)
            {
                var _f = myT.position;
                _f.y = -0.8f;
                myT.position = _f;
            }
        }

        if ((name == "e2"))
        {
            if (ball.transform.position.y > 1)
            {
                var _i = myT.position;
                _i.y = 0.5f;
                myT.position = _i;
            }

            if (ball.transform.position.y < -1)
            {
                var _p = myT.position;
                _p.y = -0.5f;
                myT.position = _p;
            }
        }

        if ((name == "e3"))
        {
            if (ball.transform.position.y > 1)
            {
                var _t = myT.position;
                _t.y = 1;
                myT.position = _t;
            }

            if (ball.transform.position.y < -1)
            {
                var _x = myT.position;
                _x.y = -1;
                myT.position = _x;
            }
        }

        Shake();
    }

    public virtual void LateUpdate()
    {
        // z is pinned to -0.5, the same depth heroFB uses for the player's side.
        var _d = myT.position;
        _d.z = -0.5f;
        myT.position = _d;

        // Each rod has a fixed column and range: e1 sits at x -1.5 within ±1.3, e2 at x 0.5 within
        // ±0.7 and e3 at x 2.5 within ±1.7.
        if ((name == "e1"))
        {
            var _f = myT.position;
            _f.x = -1.5f;
            myT.position = _f;

            if (myT.position.y > 1.3f)
            {
                var _i = myT.position;
                _i.y = 1.3f;
                myT.position = _i;
            }

            if (myT.position.y < -1.3f)
            {
                var _p = myT.position;
                _p.y = -1.3f;
                myT.position = _p;
            }
        }

        if ((name == "e2"))
        {
            var _t = myT.position;
            _t.x = 0.5f;
            myT.position = _t;

            if (myT.position.y > 0.7f)
            {
                var _x = myT.position;
                _x.y = 0.7f;
                myT.position = _x;
            }

            if (myT.position.y < -0.7f)
            {
                var _z = myT.position;
                _z.y = -0.7f;
                myT.position = _z;
            }
        }

        if ((name == "e3"))
        {
            var _bg = myT.position;
            _bg.x = 2.5f;
            myT.position = _bg;

            if (myT.position.y > 1.7f)
            {
                var _cb = myT.position;
                _cb.y = 1.7f;
                myT.position = _cb;
            }

            if (myT.position.y < -1.7f)
            {
                var _cp = myT.position;
                _cp.y = -1.7f;
                myT.position = _cp;
            }
        }

        // The distance is in 3D, so z counts too, though z was just pinned.
        dist = Vector3.Distance(ball.transform.position, myT.position);

        // This runs after Update's jitter and any shakeDwn snap, so a far ball overrides both. For
        // example, with the ball at (3, 0) and e1 at (-1.5, 1), the distance is about 4.6 and y
        // becomes 0.
        if (dist > 2)
        {
            var _do = myT.position;
            _do.y = 0;
            myT.position = _do;
        }
    }

    public Transform myT;

    public int tt;

    public virtual void Main()
    {
    }
}
