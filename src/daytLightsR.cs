/*
 * Turns this object's Light on when the interScene object reports scene 1 and off for scene 2; any
 * other value leaves it unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class daytLightsR : MonoBehaviour {
    public GameObject interScene;
    public int scene;

    public void Start () {
        interScene = GameObject.Find ("interScene");
        scene = interScene.GetComponent<interSceneR>().scene;
        if (scene==1)
        GetComponent<Light>().enabled = true;
        if (scene==2)
        GetComponent<Light>().enabled = false;
    }

    public void Main () {}
}
