/*
 * Adds each frame's time to a counter and, once it exceeds delay, activates activateThis and all
 * its children, repeating that call every frame afterwards.
 */
using UnityEngine;

public class activateWithDelay : MonoBehaviour
{
    public GameObject activateThis;
    public float delay = 2.0f;
    private float delayTime;

    public void Update()
    {
        delayTime += Time.deltaTime;
        if (delayTime > delay)
        {
            activateThis.SetActiveRecursively(true);
        }
    }
}
