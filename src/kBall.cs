/*
 * On spawn, places the object at y = -3, scales it to 1.4 and sends plus50 to "pointsNo". It then
 * glides toward "clockHouse"; on touching it, it sends reachedBirdsF to the hero and destroys
 * itself.
 */
using System;
using UnityEngine;

[System.Serializable]
public class kBall : MonoBehaviour
{
    public GameObject clockHouse;
    public bool trig;
    public GameObject points;
    public GameObject p10;
    public GameObject hero;

    public void Start()
    {
        hero = GameObject.Find("hero");
        this.points = GameObject.Find("pointsNo");
        this.clockHouse = GameObject.Find("clockHouse");
        Vector3 pos = this.transform.position;
        pos.y = -3;
        this.transform.position = pos;
        this.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        // Points are granted at spawn, not on arrival.
        this.points.SendMessage("plus50");

    }

    public void Update()
    {
        // Each frame covers a fraction deltaTime*3 of the remaining distance, about 5% at 60 fps.
        // It slows as it nears and depends on the trigger to finish.
        this.transform.position = Vector3.Lerp(this.transform.position, this.clockHouse.transform.position, Time.deltaTime * 3);
    }


    public void OnTriggerEnter(Collider other)
    {
        if (other.name == "clockHouse")
        {
            this.hero.SendMessage("reachedBirdsF");
            Destroy(this.gameObject);
        }
    }
}
