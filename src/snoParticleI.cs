/*
 * Starting one second after Awake, copies the hero's onGround four times a second and lets
 * hitparticles emit only while it is true.
 */
using UnityEngine;

[System.Serializable]
public class snoParticleI : MonoBehaviour {

	public int test;
	public ParticleEmitter hitparticles;
	public GameObject hero;
	public bool onGround;
	public void Awake () {
		hero = GameObject.Find("hero");
		hitparticles.emit= false;
		InvokeRepeating("almost", 1, 0.25f);
	}

	public void almost() {
		onGround = hero.GetComponent<heroI>().onGround;
		if(onGround == true) hitparticles.emit= true;
		else hitparticles.emit= false;
	}
}
