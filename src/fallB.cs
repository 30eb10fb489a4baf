/*
 * Makes a ball leave play. Start removes check2removeExtraB and the SphereCollider, waits 0.1
 * seconds, turns physics on, spawns a coins copy if givePoints is set, and launches the ball.
 * FixedUpdate then pushes it toward −z until it drops below z −2 and is destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

public class fallB : MonoBehaviour
{
    void Main() {
	}
	public GameObject p1;
	public GameObject p10;
	public GameObject p20;
	public GameObject p30;
	public GameObject coins;
	private GameObject hero;
	public int hitNo;
	public GameObject points;
	public bool trig;
	public bool givePoints;
	public IEnumerator Start () {
	    // Because givePoints is reset here, it can only be true at the check below if another
	    // script sets it during the 0.1 second wait.
	    givePoints = false;
	    points = GameObject.Find("pointsNo");
	    coins = GameObject.Find("coins");
	    if (gameObject.GetComponent("check2removeExtraB") != null) {
	        Destroy(((check2removeExtraB)GetComponent(typeof(check2removeExtraB))));
	    }
	    Destroy(((SphereCollider)GetComponent(typeof(SphereCollider))));
	    yield return new WaitForSeconds(0.1f);
	    GetComponent<Rigidbody>().isKinematic = false;
	    if (givePoints == true) {
	    GameObject insC = (GameObject)Instantiate(coins, transform.position, Quaternion.Euler(0, 180, 0));
	    ((coinsB)insC.GetComponent(typeof(coinsB))).enabled = true;
	    insC.name = "con";
	    }
	    // Integer Random.Range excludes its maximum, so x is 0 to 3 and z is 10 to 13.
	    GetComponent<Rigidbody>().velocity = new Vector3(UnityEngine.Random.Range(0, 4), 0, UnityEngine.Random.Range(10, 14));
	}
	public void FixedUpdate () {
	    // A constant −40 z force reverses the +z launch, so the ball comes back and passes z −2.
	    GetComponent<Rigidbody>().AddForce(0, 0, -40);
	    if (!(transform.position.z >= -2)) {
	        Destroy(gameObject);
	    }
	}
}
