/*
 * On fallAnim, plays the "fall" animation at 0.75 speed, with a 0.15 second delay for leaves
 * marked iamtop. endFall sends BeginGame to the controller only from the leaf named
 * fallingLfsL_Trig.
 */
using System.Collections;
using UnityEngine;

public class fallingLfsB : MonoBehaviour
{
    void Awake() {
	    GetComponent<Animation>()["fall"].speed = 0.75f;
	}
	public GameObject gui;
	public bool iamtop;
	public int t;
	public void Start () {
	}
	public IEnumerator fallAnim () {
	    t = 1;
	    if (!iamtop) {
	        GetComponent<Animation>().Play("fall");
	    } else {
	        yield return new WaitForSeconds(0.15f);
	        GetComponent<Animation>().Play("fall");
	    }
	}
	public void endFall () {
	    if (gameObject.name == "fallingLfsL_Trig") {
	        GameObject contr = GameObject.Find("controller");
	        contr.SendMessage("BeginGame");
	    }
	}
	public void halfAnimLfs () {
	}
}
