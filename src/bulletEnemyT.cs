/*
 * Launches the object along its forward axis at 70 units per second, and removes it shortly after
 * its trigger meets "land" or "hero".
 */
using System;
using System.Collections;

[Serializable]
public class bulletEnemyT : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject target;

    public virtual void Start()
    {
        this.target = UnityEngine.GameObject.Find("enemyMissileTar");
        this.GetComponent<UnityEngine.Rigidbody>().velocity = this.transform.forward * 70;
    }

    public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.name == "land" || other.gameObject.name == "hero") {
            // Running as a coroutine lets the bullet linger a tenth of a second before it is
            // destroyed.
            yield return new UnityEngine.WaitForSeconds(0.1f);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }

    public bulletEnemyT()
    {
    }
}
