using System;
using UnityEngine;

[System.Serializable]
public class boardSmallI : MonoBehaviour
{
    public Vector3 hitpass;
    public GameObject hero;
    public GameObject GUIpoints;

    public void Start()
    {
        this.hero = GameObject.Find("hero");
        this.GUIpoints = GameObject.Find("GUIpoints");
        RaycastHit hit;
        hit = default(RaycastHit);
        Vector3 forward = this.transform.TransformDirection(-Vector3.up);
        // If nothing is hit within 15000 units, hit keeps its defaults, so the board ends up at y
        // = -0.3.
        if (Physics.Raycast(this.transform.position, forward, out hit, 15000)) this.hitpass = hit.normal;
        // Puts the board 0.3 units below the surface beneath it.
        float top = hit.point.y - 0.3f;
        Vector3 pos;
        pos = this.transform.position;
        pos.y = top;
        this.transform.position = pos;
        // Faces the hero; x and z are then zeroed so only the yaw remains and the board stays
        // upright.
        this.transform.LookAt(this.hero.transform.position);
        int v1;
        Vector3 localEulerAngles;
        v1 = 0;
        localEulerAngles = this.transform.localEulerAngles;
        localEulerAngles.x = v1;
        this.transform.localEulerAngles = localEulerAngles;
        int v;
        Vector3 localEulerAngles2;
        v = 0;
        localEulerAngles2 = this.transform.localEulerAngles;
        localEulerAngles2.z = v;
        this.transform.localEulerAngles = localEulerAngles2;
    }
}
