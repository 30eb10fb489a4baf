/*
 * Every 2 seconds from Start, measures the distance to the object named hero. It shows the first
 * six children when hero is within 15 units and hides them otherwise. Children are reached by
 * index, so the object needs at least six.
 */
using UnityEngine;

public class coinsPR : MonoBehaviour
{
    public GameObject h;
    public float dist;
    public GameObject[] childs;

    public Transform ht;
    public Transform myT;


    public void Start()
    {
        h = GameObject.Find("hero");
        ht = h.transform;
        myT = transform;
        InvokeRepeating("a", 0, 2);
    }

    public void a()
    {
        dist = Vector3.Distance(ht.position, myT.position);
        if (dist < 15)
        {
            dis();
        }
        else
        {
            hid();
        }
    }

    public void dis()
    {
        for (int i = 0; i < 6; i++)
        {
            myT.GetChild(i).gameObject.SetActive(true);
        }

    }
    public void hid()
    {
        for (int i = 0; i < 6; i++)
        {
            myT.GetChild(i).gameObject.SetActive(false);
        }

    }
}
