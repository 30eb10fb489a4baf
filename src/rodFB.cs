/*
 * Clamps the player's rods in world y after they move, choosing the limit by object name: h1
 * within ±1.6, h2 within ±0.75 and h3 within ±1.3. Any other name is left unclamped. Releasing the
 * mouse over the object zeroes h3Rot's local rotation.
 */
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
    /// Runs in LateUpdate, after heroFB's Update has moved mover and the rod parented to it, so the
    /// limit wins for the frame. For example, h2 dragged to y 2.0 ends at 0.75.
    /// </summary>
    public virtual void LateUpdate()
    {
        if ((gameObject.name == "h3"))
        {
            if (myT.position.y > 1.3f)
            {
                var _d = myT.position;
                _d.y = 1.3f;
                myT.position = _d;
            }

            if (myT.position.y < -1.3f)
            {
                var _f = myT.position;
                _f.y = -1.3f;
                myT.position = _f;
            }
        }

        if ((gameObject.name == "h2"))
        {
            if (myT.position.y > 0.75f)
            {
                var _i = myT.position;
                _i.y = 0.75f;
                myT.position = _i;
            }

            if (myT.position.y < -0.75f)
            {
                var _p = myT.position;
                _p.y = -0.75f;
                myT.position = _p;
            }
        }

        if ((gameObject.name == "h1"))
        {
            if (myT.position.y > 1.6f)
            {
                var _t = myT.position;
                _t.y = 1.6f;
                myT.position = _t;
            }

            if (myT.position.y < -1.6f)
            {
                var _x = myT.position;
                _x.y = -1.6f;
                myT.position = _x;
            }
        }
    }

    /// <summary>
    /// OnMouseUp needs a collider on this object, and it resets whatever rotation h3Rot was left
    /// with.
    /// </summary>
    public virtual void OnMouseUp()
    {
        h3Rot.transform.localEulerAngles = Vector3.zero;
    }

    public virtual void Main()
    {
    }
}
