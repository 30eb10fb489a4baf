/*
 * A collectible coin whose first child is shown only while hero is within 150 units, checked every
 * 1.5 seconds. Touching hero sets gotoTar, after which Update steers the coin toward dollarsTarget
 * at 80 units per second. Reaching dollarsTarget spawns a points effect lasting 2 seconds, sends
 * plus10 to pointsNo and destroys the coin.
 */
using System.Collections;
using UnityEngine;

public class coinsR : MonoBehaviour
{
    public GameObject dollarTar;
    public bool gotoTar;
    public bool freefall;
    public GameObject points;

    private Transform myT;
    public Transform ht;
    public GameObject h;
    public GameObject coin2points;
    public float dist;

    public void Start()
    {
        dollarTar = GameObject.Find("dollarsTarget");
        points = GameObject.Find("pointsNo");
        h = GameObject.Find("hero");
        myT = transform;
        ht = h.transform;
        InvokeRepeating("a", 0, 1.5f);
    }

    public void a()
    {
        dist = Vector3.Distance(ht.position, myT.position);
        if (dist < 150)
        {
            myT.GetChild(0).gameObject.SetActive(true);
        }
        else
        {
            myT.GetChild(0).gameObject.SetActive(false);
        }
    }

    public void Update()
    {

        if (gotoTar)
        {
            myT.LookAt(dollarTar.transform);
            myT.Translate(Vector3.forward * Time.deltaTime * 80);
        }

    }



    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine. The 0.2-second wait
    /// only delays the rest of this call, and for a hero contact the name check below then fails.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "hero")
        {
            gotoTar = true;
            yield return new WaitForSeconds(0.2f);
        }

        if (other.gameObject.name == "dollarsTarget")
        {

            GameObject pointsEffect = Instantiate(coin2points, myT.position, myT.rotation) as GameObject;
            Destroy(pointsEffect, 2);
            points.SendMessage("plus10");
            Destroy(this.gameObject);
        }


    }
}
