/*
 * Moves an object with per-axis speeds that forces accelerate and a dampening factor scales, plus
 * a separate world-space gravity. Start jitters each force and speed by a random offset centred on
 * zero. Each Update first snaps tiny speeds to zero, then adds force and blends toward the damped
 * speed. It then translates along local axes and finally applies the accumulated gravity in world
 * space.
 */
using UnityEngine;

public class moveThisAdvanced : MonoBehaviour
{

    public float translationSpeedX;
    public float translationSpeedY = 1.0f;
    public float translationSpeedZ;

    public float translationSpeedXRnd;
    public float translationSpeedYRnd;
    public float translationSpeedZRnd;

    public float forceX;
    public float forceY;
    public float forceZ;

    public float forceXRnd;
    public float forceYRnd;
    public float forceZRnd;

    public float gravity = -10.0f;

    public float dampening = 1.0f;
    private float dampeningTargetAtNextSecond;
    private float dampeningTime;

    public float speedTreshold = 0.001f;

    private float gravityAdd;

    public void Start()
    {

        // Random.value lies in 0 to 1, so the offset spans -Rnd/2 to +Rnd/2; forceXRnd 4 shifts
        // forceX by between -2 and 2.
        forceX += Random.value * forceXRnd - forceXRnd / 2;
        forceY += Random.value * forceYRnd - forceYRnd / 2;
        forceZ += Random.value * forceZRnd - forceZRnd / 2;

        translationSpeedX += translationSpeedXRnd * Random.value - translationSpeedXRnd / 2;
        translationSpeedY += translationSpeedYRnd * Random.value - translationSpeedYRnd / 2;
        translationSpeedZ += translationSpeedZRnd * Random.value - translationSpeedZRnd / 2;
    }

    public void Update()
    {

        // A speed whose magnitude is below speedTreshold becomes exactly 0 before force is added.
        if (Mathf.Abs(translationSpeedX) >= speedTreshold)
        {
        }
        else
        {
            translationSpeedX = 0;
        }

        if (Mathf.Abs(translationSpeedY) >= speedTreshold)
        {
        }
        else
        {
            translationSpeedY = 0;
        }

        if (Mathf.Abs(translationSpeedZ) >= speedTreshold)
        {
        }
        else
        {
            translationSpeedZ = 0;
        }

        translationSpeedX += Time.deltaTime * forceX;
        translationSpeedY += Time.deltaTime * forceY;
        translationSpeedZ += Time.deltaTime * forceZ;

        // dampeningTime only grows, and Mathf.Lerp clamps its factor to 1. After the first second,
        // each speed is therefore multiplied by dampening every frame. With dampening 0.9, a speed
        // of 10 becomes 9 on such a frame. The default of 1 leaves speeds unchanged.
        dampeningTime += Time.deltaTime;

        dampeningTargetAtNextSecond = translationSpeedX * dampening;
        translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
        dampeningTargetAtNextSecond = translationSpeedY * dampening;
        translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
        dampeningTargetAtNextSecond = translationSpeedZ * dampening;
        translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);

        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);

        // gravityAdd accumulates for the object's whole life and moves it in world space
        // regardless of rotation; with gravity -10 it reaches about -10 after one second.
        gravityAdd += gravity * Time.deltaTime;

        transform.Translate(new Vector3(0, gravityAdd, 0) * Time.deltaTime, Space.World);
    }
}
