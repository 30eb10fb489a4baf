/*
 * Bobs the object along its local up axis and reverses when its world y passes ±0.4. The speed is
 * 0.5 at the start and 0.4 after the first turn.
 */
using System;
using UnityEngine;

[Serializable]
public class goalPostFB : UnityEngine.MonoBehaviour
{
    public float spd;

    public Transform myT;

    public virtual void Start()
    {
        spd = 0.5f;
        myT = transform;
    }

    public virtual void Update()
    {
        myT.Translate((Vector3.up) * Time.deltaTime * spd);

        if (myT.position.y > 0.4f)
        {
            spd = -0.4f;
        }

        if (myT.position.y < -0.4f)
        {
            spd = 0.4f;
        }
    }

    public virtual void Main()
    {
    }
}
