/*
 * Each frame has a one-in-three chance of destroying the object, since Random.Range(0, 3) gives 0
 * to 2, so it usually lasts only a few frames. Touching the object named Plane destroys it at
 * once.
 */
using UnityEngine;

public class ts : MonoBehaviour
{
    public int rdm;

    public void Start()
    {
    }

    public void Update()
    {
        rdm = Random.Range(0, 3);
        if (rdm == 2)
        {
            Destroy(this.gameObject);
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Plane")
        {
            Destroy(this.gameObject);
        }

    }
}
