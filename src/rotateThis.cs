/*
 * Each frame, rotates the object by the three per-second rotation speeds, 90 degrees per second
 * about X by default.
 */
using UnityEngine;

public class rotateThis : MonoBehaviour
{

    public float rotationSpeedX = 90.0f;
    public float rotationSpeedY;
    public float rotationSpeedZ;
    public Vector3 rotationVector;

    public rotateThis()
    {
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }

    public void Update()
    {

        transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
    }
}
