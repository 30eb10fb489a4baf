using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class fireSparksR : MonoBehaviour {
    public ParticleEmitter hitparticles;

    public void Awake () {
        hitparticles.emit = false;
    }

    public IEnumerator OnTriggerEnter (Collider cc) {
        // Sparks fire only for the six opponent cars and the out-of-track object.
        if (cc.gameObject.name == "e1"||cc.gameObject.name == "e2"||cc.gameObject.name == "e3"||cc.gameObject.name == "e4"||cc.gameObject.name == "e5"||cc.gameObject.name == "e6"||cc.gameObject.name == "outOfTrack") {
            hitparticles.emit = true;
            // A second hit during this wait starts another coroutine; the earlier one can turn
            // emission off before the later second ends.
            yield return new WaitForSeconds (1);
            hitparticles.emit = false;
        }
    }

    public void Main () {}
}
