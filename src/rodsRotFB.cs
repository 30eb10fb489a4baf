/*
 * Spins the object about its x axis at 500 degrees per second, in a direction set by hORv, for 0.3
 * seconds. del then sets fixed Euler angles and removes this component, so the spin cannot run
 * again.
 */
using System;
using UnityEngine;

[Serializable]
public class rodsRotFB : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        Invoke("del", 0.3f);
    }

    public virtual void Update()
    {
        if (t == 0)
        {
            if (hORv)
            {
                transform.Rotate(500 * Time.deltaTime, 0, 0);
            }

            if (!hORv)
            {
                transform.Rotate(-500 * Time.deltaTime, 0, 0);
            }
        }
    }

    public bool hORv;

    public int t;

    public virtual void del()
    {
        // Setting t to 1 stops Update's spin for any frame that runs before the component is gone.
        t = 1;
        transform.eulerAngles = new Vector3(0, 270, 90);
        Destroy(this);
    }

    public virtual void Main()
    {
    }
}
