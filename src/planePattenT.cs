/*
 * Flies a plane forward 10 units per second while steering it toward stoppoint, and toward
 * startpoint after touching stoppoint, so it shuttles between the two objects Start finds by name.
 */
using UnityEngine;

[System.Serializable]
public class planePattenT : MonoBehaviour
{
public bool turn;
public Quaternion targetRot;
public int speedLookat;
private GameObject startpoint;
private GameObject stoppoint;
public GameObject controller;

	// Use this for initialization
	public virtual void Start ()
	{
startpoint = GameObject.Find("startpoint");
stoppoint =	GameObject.Find("stoppoint");
		speedLookat = 25;
		turn = false;
		controller = GameObject.Find("controller");
	}

	// Update is called once per frame
	public virtual void Update ()
	{
	transform.Translate(0, 0, 10*Time.deltaTime);
 
	if(!turn)targetRot = Quaternion.LookRotation(stoppoint.transform.position - transform.position);
 
 
 
	if(turn)targetRot = Quaternion.LookRotation(startpoint.transform.position - transform.position);
 
 
	// Time.deltaTime * 25 is the Slerp fraction, so at 0.04 s frames it reaches 1 and snaps
	// straight to the target.
	transform.rotation = Quaternion.Slerp(transform.rotation, targetRot, Time.deltaTime * speedLookat);
		
	}

	public virtual void OnTriggerEnter ( Collider other   )
	{
		if(other.gameObject.name == "stoppoint")turn = true;
		if(other.gameObject.name == "startpoint")turn = false;

	}
}
