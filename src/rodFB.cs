using System;
using UnityEngine;

[Serializable]
public class rodFB : UnityEngine.MonoBehaviour
{
    public GameObject h3Rot;

    public GameObject child;

    public Transform myT;

    public virtual void Start()
    {
        myT = transform;
    }

    /// <summary>
    /// This runs in LateUpdate, after heroFB has moved the mover in Update. Clamping moves the rod
    /// relative to the mover. Limits: h3 ±1.3, h2 ±0.75, h1 ±1.6. Any other name is not clamped.
    /// </summary>
    public virtual void LateUpdate()
    {
        if ((gameObject.name == "h3"))
        {
            if (myT.position.y > 1.3f)
            {
                var _c = 1.3f;
                var _d = myT.position;
                _d.y = _c;
                myT.position = _d;
            }

            if (myT.position.y < -1.3f)
            {
                var _e = -1.3f;
                var _f = myT.position;
                _f.y = _e;
                myT.position = _f;
            }
        }

        if ((gameObject.name == "h2"))
        {
            if (myT.position.y > 0.75f)
            {
                var _h = 0.75f;
                var _i = myT.position;
                _i.y = _h;
                myT.position = _i;
            }

            if (myT.position.y < -0.75f)
            {
                var _m = -0.75f;
                var _p = myT.position;
                _p.y = _m;
                myT.position = _p;
            }
        }

        if ((gameObject.name == "h1"))
        {
            if (myT.position.y > 1.6f)
            {
                var _s = 1.6f;
                var _t = myT.position;
                _t.y = _s;
                myT.position = _t;
            }

            if (myT.position.y < -1.6f)
            {
                var _w = -1.6f;
                var _x = myT.position;
                _x.y = _w;
                myT.position = _x;
            }
        }
    }

    /// <summary>
    /// This needs a collider on this object.
    /// </summary>
    public virtual void OnMouseUp()
    {
        h3Rot.transform.localEulerAngles = new Vector3(0, 0, 0);
    }

    public virtual void Main()
    {
    }
}
