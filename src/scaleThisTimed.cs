/*
 * Holds scale and timing settings; its Update body is empty.
 */
using UnityEngine;

public class scaleThisTimed : MonoBehaviour
{

    public float scale;
    public float delayBeforeBegin;
    public float scaleUpTime;
    public float remainScaled;
    public float scaleDownTime;

    public void Update()
    {



    }
}
