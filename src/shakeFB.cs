/*
 * Relays a trigger. When the ball enters and hardness is above 1, it sends shakeDwn to myP, then
 * blocks repeats for 3 seconds at hardness 2 or 1 second at hardness 3.
 */
using System;
using UnityEngine;

[Serializable]
public class shakeFB : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public GameObject myP;

    public int hardness;

    public bool trig;

    /// <summary>
    /// Unity accepts OnTriggerEnter as a coroutine, which lets the cooldown wait inside the
    /// handler.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.name == "ball") & !trig & hardness > 1)
        {
            myP.SendMessage("shakeDwn");

            if (hardness == 2)
            {
                trig = true;
                yield return new WaitForSeconds(3);
                trig = false;
            }

            // A hardness above 3 passes the check but sets no cooldown, so every entry triggers.
            if (hardness == 3)
            {
                trig = true;
                yield return new WaitForSeconds(1);
                trig = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
