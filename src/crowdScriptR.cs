/*
 * Plays the attached animation's jump clip every frame, and Main sets that clip to loop.
 */
using System;
using UnityEngine;

[Serializable]
public class crowdScriptR : MonoBehaviour {
    public void Update () {
        GetComponent<Animation>().Play("jump");
    }

    public void Main () {
        GetComponent<Animation>()["jump"].wrapMode = WrapMode.Loop;
    }
}
