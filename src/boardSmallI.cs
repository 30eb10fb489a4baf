/*
 * On start, drops the object to 0.3 below the surface hit straight down within 15000 units. It
 * then turns the object to face the object named "hero" around the vertical axis only.
 */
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
        Vector3 downDir = this.transform.TransformDirection(-Vector3.up);
        // hitpass gets the surface normal only when the ray hits. On a miss, hit keeps its default
        // value with point at zero, so the object lands at y = -0.3.
        if (Physics.Raycast(this.transform.position, downDir, out hit, 15000)) this.hitpass = hit.normal;
        float top = hit.point.y - 0.3f;
        Vector3 pos = this.transform.position;
        pos.y = top;
        this.transform.position = pos;
        this.transform.LookAt(this.hero.transform.position);
        Vector3 localEulerAngles = this.transform.localEulerAngles;
        // LookAt pitches toward a hero at a different height; zeroing x and z keeps only the yaw.
        localEulerAngles.x = 0;
        this.transform.localEulerAngles = localEulerAngles;
        Vector3 localEulerAngles2 = this.transform.localEulerAngles;
        localEulerAngles2.z = 0;
        this.transform.localEulerAngles = localEulerAngles2;
    }
}
