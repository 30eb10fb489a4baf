/*
 * Self-destructs two seconds after spawning. A trigger hit on "hero" or "land" spawns an explosion
 * with a random yaw, plays the explode clip and destroys the missile. A physical collision with
 * "land" leaves a mark aligned to the surface.
 */
using System;

[Serializable]
public class enamyMissileT : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject markBybullet;

    public UnityEngine.GameObject tar;

    public UnityEngine.GameObject explosionTank;

    public UnityEngine.GameObject explosionGrass;

    public bool byPlanes;

    public bool byTanks;

    public UnityEngine.AudioClip explodeSND;

    public UnityEngine.Transform myT;

    public UnityEngine.AudioClip missDrop;

    public virtual void Start()
    {
        this.myT = this.transform;
        UnityEngine.Object.Destroy(this.gameObject, 2);
    }

    public virtual void Update()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.name == "hero" || other.gameObject.name == "land") {
            // Integer Range gives a yaw from -100 to 99 degrees, so explosions vary in
            // orientation.
            UnityEngine.Object.Instantiate(this.explosionTank, this.myT.position, UnityEngine.Quaternion.Euler(0, UnityEngine.Random.Range(-100, 100), 0));
            UnityEngine.AudioSource.PlayClipAtPoint(this.explodeSND, this.myT.position);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        UnityEngine.ContactPoint contact = collision.contacts[0];
        // FromToRotation turns the mark's up axis to the first contact's normal so it lies flat on
        // sloped ground.
        UnityEngine.Quaternion markRotation = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, contact.normal);
        if (collision.gameObject.name == "land") {
            UnityEngine.Object.Instantiate(this.markBybullet, this.myT.position, markRotation);
        }
    }

    public virtual void Main()
    {
    }

    public enamyMissileT()
    {
    }
}
