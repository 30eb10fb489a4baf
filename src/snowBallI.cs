/*
 * Launches a ball forward at 1.5 times the hero's sampled speed, with a floor of 20, so a hero at
 * 10 gives 15, which is raised to 20. On touching Terrain the ball starts smoke, spawns a
 * two-second landing effect and slows as drag rises 3 per second. Two seconds later its rigidbody
 * is removed and the trail stops, and the object is destroyed five seconds after Start in any
 * case.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class snowBallI : MonoBehaviour {

	public GameObject hero;
	public GameObject snowBallTar;
	public float spd;
	public ParticleEmitter partci;
	public ParticleEmitter partiSmoke;
	public GameObject landing;

	public int tst;

	public void Start () {
		hero = GameObject.Find("hero");
		snowBallTar = GameObject.Find("snowBallTar");
		spd = hero.GetComponent<heroI>().kmph * 1.5f;
		if(spd < 20) spd = 20;
		GetComponent<Rigidbody>().velocity = transform.forward * spd;
		Destroy(gameObject, 5);
	}

	public void Update () {
		// tst 2 marks the landing phase, and tst 3 ends drag growth once the rigidbody is gone.
		if(tst == 2) GetComponent<Rigidbody>().drag += 3 * Time.deltaTime;
	}

	public IEnumerator OnTriggerEnter (Collider other) {
	    if(other.gameObject.name == "Terrain") {
	    	tst = 2;
	    	partiSmoke.emit = true;
	    	var landingEffect  = Instantiate (landing, transform.position, transform.rotation) ;
				Destroy(landingEffect, 2);
			Destroy(GetComponent<AudioSource>());
	    	yield return new WaitForSeconds(2);
	    	Destroy(GetComponent<Rigidbody>());
	    	tst = 3;
	    	partci.emit = false;
	    }
	}
}
