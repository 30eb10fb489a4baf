/*
 * Destroys its own game object destroyTime seconds after Start, 5 by default.
 */
using UnityEngine;

public class destroyThisTimed : MonoBehaviour
{

    public float destroyTime = 5;

    public void Start()
    {
        Destroy(this.gameObject, destroyTime);
    }

    public void Update()
    {

    }
}
