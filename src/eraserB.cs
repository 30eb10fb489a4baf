/*
 * Once era is called, pushes the rigidbody along +z with force spd on every physics step and gives
 * mat to each r, g, b, y or k tagged collider it enters. Entering the object named colliderApplier
 * destroys that object, plays loseSnd for up to 4 seconds and sends winningF to the controller.
 */
using UnityEngine;

public class eraserB : MonoBehaviour
{
    void Main() {
	}
	public int spd;
	public Material mat;
	public bool trig;
	public GameObject controller;
	public GameObject eraserSnd;
	public GameObject loseSnd;
	public void Start () {
	    controller = GameObject.Find("controller");
	}
	public void FixedUpdate () {
	    if (trig == true) {
	        // AddForce uses the default force mode, so speed keeps increasing as long as trig
	        // stays true.
	        GetComponent<Rigidbody>().AddForce(0, 0, spd);
	    }
	}
	public void era () {
	    trig = true;
	    GameObject snd = (GameObject)Instantiate(eraserSnd, transform.position, transform.rotation);
	    Destroy(snd, 3);
	}
	public void OnTriggerEnter (Collider other) {
	    if (other.gameObject.tag == "r" || other.gameObject.tag == "g" || other.gameObject.tag == "b" || other.gameObject.tag == "y" || other.gameObject.tag == "k") {
	        other.gameObject.GetComponent<Renderer>().material = mat;
	    }
	    if (other.gameObject.name == "colliderApplier") {
	        Destroy(other.gameObject);
	        GameObject lossN = (GameObject)Instantiate(loseSnd, transform.position, transform.rotation);
	        Destroy(lossN, 4);
	        controller.SendMessage("winningF");
	    }
	}
}
