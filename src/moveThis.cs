/*
 * Each frame, moves the object along its own local axes by the three per-second speeds, by default
 * 1 unit per second along Y.
 */
using UnityEngine;

public class moveThis : MonoBehaviour
{

    public float translationSpeedX;
    public float translationSpeedY = 1.0f;
    public float translationSpeedZ;

    public void Update()
    {

        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
    }
}
