/*
 * Flies a coin toward the "dollarsTarget" object and awards points when it arrives. After 0.5
 * seconds the coin homes in at 80 units per second. blst pauses homing and tosses the coin as a
 * physics body, then resumes homing. Reaching the target spawns a two-second coin2points effect
 * and sends "plus10" to "pointsNo", while falling below y -14 destroys the coin.
 */
using System;
using System.Collections;

[Serializable]
public class coinsT : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject dollarTar;

    public bool gotoTar;

    public bool freefall;

    public UnityEngine.GameObject points;

    private UnityEngine.Transform myT;

    public UnityEngine.GameObject coin2points;

    public virtual void Start()
    {
        this.dollarTar = UnityEngine.GameObject.Find("dollarsTarget");
        this.freefall = true;
        this.points = UnityEngine.GameObject.Find("pointsNo");
        this.myT = this.transform;
        this.Invoke("a", 0.5f);
    }

    public virtual void a()
    {
        this.gotoTar = true;
    }

    public virtual void Update()
    {
        // freefall is false only during blst's toss, so homing stops while the Rigidbody moves the
        // coin.
        if (this.freefall && this.gotoTar) {
            this.myT.LookAt(this.dollarTar.transform);
            this.myT.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * 80);
        }

        if (!(this.myT.position.y >= -14)) {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual IEnumerator blst()
    {
        yield return new UnityEngine.WaitForEndOfFrame();
        this.freefall = false;
        ((UnityEngine.SphereCollider) this.gameObject.GetComponent(typeof(UnityEngine.SphereCollider))).enabled = false;
        this.gameObject.AddComponent(typeof(UnityEngine.Rigidbody));
        // Integer Range excludes its upper bound, so the toss is 4 to 7 upward and -3 to 2
        // sideways.
        int yy = UnityEngine.Random.Range(4, 8);
        int zz = UnityEngine.Random.Range(-3, 3);
        this.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(0, yy, zz);
        yield return new UnityEngine.WaitForSeconds(0.5f);
        ((UnityEngine.SphereCollider) this.gameObject.GetComponent(typeof(UnityEngine.SphereCollider))).enabled = true;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        UnityEngine.Object.Destroy((UnityEngine.Rigidbody) this.GetComponent(typeof(UnityEngine.Rigidbody)));
        this.freefall = true;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.name == "dollarsTarget") {
            UnityEngine.GameObject pointsEffect = (UnityEngine.GameObject) UnityEngine.Object.Instantiate(this.coin2points, this.myT.position, this.myT.rotation);
            UnityEngine.Object.Destroy(pointsEffect, 2);
            this.points.SendMessage("plus10");
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }

    public virtual void Main()
    {
    }

    public coinsT()
    {
    }
}
