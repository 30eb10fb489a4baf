/*
 * Turns the spark emitter on for one second when a car named e1 to e6 or the outOfTrack zone
 * enters this trigger.
 */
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

    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, so the wait does not stall the
    /// frame.
    /// </summary>
    public IEnumerator OnTriggerEnter (Collider other) {
        if (other.gameObject.name == "e1"||other.gameObject.name == "e2"||other.gameObject.name == "e3"||other.gameObject.name == "e4"||other.gameObject.name == "e5"||other.gameObject.name == "e6"||other.gameObject.name == "outOfTrack") {
            hitparticles.emit = true;
            yield return new WaitForSeconds (1);
            hitparticles.emit = false;
        }
    }

    public void Main () {}
}
