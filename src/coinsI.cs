/*
 * Coin that faces the camera until the hero enters its trigger. It then becomes a child of the
 * camera, spawns a sound object that lasts 2 s, and homes on "coinsCollector" every frame. On
 * reaching the collector it spawns an effect for 2 s, sends plus5 to "pointsNo" and destroys
 * itself.
 */
using System;
using UnityEngine;

[System.Serializable]
public class coinsI : MonoBehaviour
{
    public GameObject dollarTar;
    public bool gotoTar;
    public GameObject points;

    Transform myT; 

    public GameObject coin2points;
    GameObject cam;
    public GameObject coinsSnd;

    public void Start()
    {
        this.cam = GameObject.Find("CameraHero");
        this.dollarTar = GameObject.Find("coinsCollector");
        this.points = GameObject.Find("pointsNo");
        this.myT = this.transform;
    }

    public void Update()
    {
        if (this.gotoTar){
            this.myT.LookAt(this.dollarTar.transform);
            // Translate is in local space after LookAt, so the coin moves straight at the target
            // at 15 units per second whatever the frame rate.
            this.myT.Translate(Vector3.forward * Time.deltaTime * 15);
        }
        // Billboarding happens only before pickup; after that, facing comes from the LookAt toward
        // the collector.
        if (!this.gotoTar) this.transform.LookAt(this.cam.transform);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "hero")
        {
            this.gotoTar = true;
            // Parenting to the camera carries the coin along with camera movement while it homes
            // in, on top of its own motion.
            this.transform.parent = this.cam.transform;
            GameObject snd = (GameObject)UnityEngine.Object.Instantiate(this.coinsSnd, this.transform.position, this.transform.rotation);
            Destroy(snd,2);
        }
        if (other.gameObject.name == "coinsCollector")
        {
            GameObject pointsEffect = (GameObject)UnityEngine.Object.Instantiate(this.coin2points, this.myT.position, this.myT.rotation);
            Destroy(pointsEffect, 2);
            this.points.SendMessage("plus5");
            Destroy(this.gameObject);
        }
    }
}
