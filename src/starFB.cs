/*
 * Shrinks the square RectTransform aa by b units per second, starting from size a, and removes
 * this component once a falls to 25 or below.
 */
using System;
using UnityEngine;

[Serializable]
public class starFB : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        a -= (b * Time.deltaTime);
        aa.sizeDelta = new Vector2(a, a);

        if ((!(a > 25)))
        {
            Destroy(this);
        }
    }

    public float a;

    public float b;

    public RectTransform aa;

    public virtual void Main()
    {
    }
}
