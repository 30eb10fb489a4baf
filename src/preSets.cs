/*
 * Scatters prefabs along a path. Every half second, a and b alternate: each turns pos toward ed
 * and steps it forward. With a one-in-six chance, a then spawns a ramp and b a tube at pos,
 * parented under cont.
 */
using UnityEngine;

public class preSets : MonoBehaviour
{
    public GameObject st;
    public GameObject ed;
    public GameObject ramp;
    public GameObject tube;
    public GameObject pos;
    public int r;
    public int t;
    public int spd;
    public GameObject cont;

    public void Start()
    {
        InvokeRepeating("a", 0, 0.5f);
        InvokeRepeating("b", 0.5f, 0.5f);
    }

    public void a()
    {
        pos.transform.LookAt(ed.transform);
        // The step length uses the frame time of the frame the invoke ran in, not the 0.5-second
        // interval, so each step is spd times one frame's duration.
        pos.transform.Translate(Vector3.forward * Time.deltaTime * spd);
        // Random.Range(0, 6) gives 0 to 5, so matching 2 is a one-in-six chance.
        if (Random.Range(0, 6) == 2)
        {
            GameObject spwn = Instantiate(ramp, pos.transform.position, pos.transform.rotation) as GameObject;
            spwn.transform.parent = cont.transform;
        }
    }

    public void b()
    {
        pos.transform.LookAt(ed.transform);
        pos.transform.Translate(Vector3.forward * Time.deltaTime * spd);
        if (Random.Range(0, 6) == 2)
        {
            GameObject ts = Instantiate(tube, pos.transform.position, pos.transform.rotation) as GameObject;
            ts.transform.parent = cont.transform;
        }
    }
}
