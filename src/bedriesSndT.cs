/*
 * Plays the assigned clip at this object's position when its trigger touches an object named
 * "land", then destroys the object.
 */
using System;

[Serializable]
public class bedriesSndT : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip debriesSnd;

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.name == "land") {
            UnityEngine.AudioSource.PlayClipAtPoint(this.debriesSnd, this.transform.position);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }

    public bedriesSndT()
    {
    }
}
