using UnityEngine;

/// <summary>
/// Once era is called, it is pushed along z every physics step and recolours each ball it touches.
/// </summary>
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
	        GetComponent<Rigidbody>().AddForce(0, 0, spd);
	    }
	}
	public void era () {
	    trig = true;
	    GameObject erb = (GameObject)Instantiate(eraserSnd, transform.position, transform.rotation);
	    Destroy(erb, 3);
	}
	public void OnTriggerEnter (Collider aa) {
	    if (aa.gameObject.tag == "r" || aa.gameObject.tag == "g" || aa.gameObject.tag == "b" || aa.gameObject.tag == "y" || aa.gameObject.tag == "k") {
	        aa.gameObject.GetComponent<Renderer>().material = mat;
	    }
	    if (aa.gameObject.name == "colliderApplier") {
	        // Removing colliderApplier means this trigger sends winningF only once.
	        Destroy(aa.gameObject);
	        GameObject lossN = (GameObject)Instantiate(loseSnd, transform.position, transform.rotation);
	        Destroy(lossN, 4);
	        controller.SendMessage("winningF");
	    }
	}
}
