/*
 * Coin from a burst that does nothing until blst is started. blst plays a sound, flings the coin
 * at a small random velocity, and waits 0.5 to 1 s. It then enables the sphere collider, removes
 * the Rigidbody and sets gotoTar, so Update starts homing on "dollarsTarget" at 15 units per
 * second. Reaching the target spawns an effect for 1.5 s, sends plus5 to "pointsNo" and destroys
 * the coin. The child object is turned to face the camera every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class coinsSpillI : MonoBehaviour
{
    public GameObject dollarTar;
    public bool gotoTar;
    public GameObject points;

    Transform myT;
    public GameObject coin2points;
    public GameObject coinsSnd;
    public GameObject cam;
    public GameObject child;

    public void Start()
    {
        this.dollarTar = GameObject.Find("dollarsTarget");
        this.points = GameObject.Find("pointsNo");
        this.myT = this.transform;
        this.cam = GameObject.Find("CameraHero");
    }

    public void Update()
    {
        if (this.gotoTar){
            this.myT.LookAt(this.dollarTar.transform);
            this.myT.Translate(Vector3.forward * Time.deltaTime * 15);
        }
    }

    public void LateUpdate()
    {
         // Runs in LateUpdate, after Update's movement, so the child faces the camera from this
         // frame's position.
         this.child.transform.LookAt(this.cam.transform);
    }

    public IEnumerator blst()
    {
        GameObject snd = (GameObject)UnityEngine.Object.Instantiate(this.coinsSnd, this.transform.position, this.transform.rotation);
        Destroy(snd, 1.5f);
        // Integer Random.Range excludes the maximum. So xx and zz fall in -2..1 and yy is -1 or 0,
        // which means a coin is never flung upward.
        int xx = UnityEngine.Random.Range(-2, 2);
        int yy = UnityEngine.Random.Range(-1, 1);
        int zz = UnityEngine.Random.Range(-2, 2);
        this.GetComponent<Rigidbody>().velocity = new Vector3(xx, yy, zz);
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1f));
        // The collider stays off until here, so the target trigger can fire only once homing
        // begins.
        this.gameObject.GetComponent<SphereCollider>().enabled = true;
        // Removing the Rigidbody stops physics from moving the coin, so only Translate in Update
        // drives it from here on.
        UnityEngine.Object.Destroy(this.GetComponent<Rigidbody>());
        this.gotoTar = true;
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "dollarsTarget")
        {
            GameObject pointsEffect = (GameObject)UnityEngine.Object.Instantiate(this.coin2points, this.myT.position, this.myT.rotation);
            Destroy(pointsEffect, 1.5f);
            this.points.SendMessage("plus5");
            Destroy(this.gameObject);
        }
    }
}
