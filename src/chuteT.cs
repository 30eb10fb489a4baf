/*
 * Drives a parachute carrying a box that rocks as it drifts and grows its canopy. Landing, or a
 * hit from "missileHero(Clone)" after a short grace period, detaches the box and gives it its own
 * Rigidbody and BoxCollider so it falls on its own. Touching "heroTail" only removes the chute.
 */
using System;

using System.Collections;


[Serializable]
public class chuteT : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject chute;

    private float rotSpd;

    public UnityEngine.GameObject hero;

    public UnityEngine.GameObject box;

    public bool canLose;

    public virtual IEnumerator Start()
    {
        this.transform.eulerAngles = new UnityEngine.Vector3(20, 0, 0);
        this.GetComponent<UnityEngine.Rigidbody>().drag = 0;
        this.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(0, 0, 30);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        this.GetComponent<UnityEngine.Rigidbody>().drag = 5;
        this.rotSpd = 0.1f;
        // canLose stays false for about 1.2 seconds after start (the 0.2 second wait plus 1), so
        // earlier missile hits are ignored.
        this.Invoke("canLoseF", 1);
    }

    public virtual void canLoseF()
    {
        this.canLose = true;
    }

    public virtual void Update()
    {
        // Grows the canopy by 0.5 on each axis per frame until its x scale exceeds 1; from 0 that
        // takes three frames: 0.5, 1.0, 1.5.
        if (!(this.chute.transform.localScale.x > 1)) {
            this.chute.transform.localScale = this.chute.transform.localScale + new UnityEngine.Vector3(0.5f, 0.5f, 0.5f);
        }

        // Between 340 and 345 degrees the torque turns positive, and between 20 and 25 it turns
        // negative, so the chute rocks back and forth between those bands.
        if (!(this.transform.localEulerAngles.x <= 340)) {
            if (!(this.transform.localEulerAngles.x >= 345)) {
                this.rotSpd = 0.1f;
            }
        }

        if (!(this.transform.localEulerAngles.x <= 20)) {
            if (!(this.transform.localEulerAngles.x >= 25)) {
                this.rotSpd = -0.1f;
            }
        }
    }

    public virtual void FixedUpdate()
    {
        this.GetComponent<UnityEngine.Rigidbody>().AddTorque(this.rotSpd, 0, 0);
        // Velocity is set every step, so the chute drifts at a fixed 1 unit forward and 0.5
        // sideways per second whatever forces act on it.
        this.GetComponent<UnityEngine.Rigidbody>().velocity = new UnityEngine.Vector3(-0.5f, 0, 1);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.gameObject.name == "land") {
            this.box.transform.parent = null;
            this.box.AddComponent(typeof(UnityEngine.Rigidbody));
            this.box.AddComponent(typeof(UnityEngine.BoxCollider));
            UnityEngine.Object.Destroy(this.gameObject);
        }

        if (other.gameObject.name == "heroTail") {
            UnityEngine.Object.Destroy(this.gameObject);
        }

        if (other.gameObject.name == "missileHero(Clone)" && this.canLose) {
            this.box.transform.parent = null;
            this.box.AddComponent(typeof(UnityEngine.Rigidbody));
            this.box.AddComponent(typeof(UnityEngine.BoxCollider));
            UnityEngine.Object.Destroy(this.gameObject);
            UnityEngine.Object.Destroy(this.GetComponent<UnityEngine.Collider>().gameObject);
        }
    }

    public virtual void LateUpdate()
    {
        // Zeroing y and z every frame keeps the torque-driven rocking on the x axis only.
        UnityEngine.Vector3 anglesY = this.transform.localEulerAngles;
        anglesY.y = 0;
        this.transform.localEulerAngles = anglesY;
        UnityEngine.Vector3 anglesZ = this.transform.localEulerAngles;
        anglesZ.z = 0;
        this.transform.localEulerAngles = anglesZ;
    }

    public virtual void Main()
    {
    }

    public chuteT()
    {
    }
}
