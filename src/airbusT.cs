/*
 * Flies an aircraft forward at spd units per second and fires at the hero on a timer. Start waits
 * for the end of the frame, then checks multi: single shots every 1.5 s, or three-shot bursts
 * every 2 s. A hit from "missileHero(Clone)" removes the capsule collider and runs shatter, and
 * touching "stopper" just destroys the plane.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class airbusT : MonoBehaviour
{
	private Transform myTransform;
	
	private GameObject hero;
	
	public GameObject chute;
	
	private GameObject container;
	
	public GameObject bullets;
	
	public int spd;
	
	public bool multi;
	
	public GameObject fireObjA;
	
	public GameObject deadSnd;
	
	public GameObject firJetSnd;
	
	private float yy;
	private float zz;
	
	
	public GameObject coins;
	
	
	public virtual IEnumerator Start () 
	{
		myTransform = transform;
		
		hero = GameObject.Find ("hero");
		
		container = GameObject.Find ("container");
		
		yield return new WaitForEndOfFrame ();
		
		if (!multi) {InvokeRepeating ("hitSingle", 0f, 1.5f);}
		
		if (multi) {InvokeRepeating ("hitMulti", 0.25f, 2.0f);}
		
		
	}
	
	public virtual void Update () 
	{
		// Translate works in local space, so the spawn rotation sets the flight direction.
		myTransform.Translate (0, 0, spd * Time.deltaTime);
	}
	
	public virtual void hitSingle () 
	{
		fireF();
	}
	
	
	
	public virtual void hitMulti () 
	{
		StartCoroutine (hitMultiF ());
	}
	
	
	public virtual IEnumerator hitMultiF () 
	{
		fireF();
		// A burst spans 0.2 s, well inside the 2 s repeat.
		yield return new WaitForSeconds (0.1f);
		fireF();
		yield return new WaitForSeconds (0.1f);
		fireF();
	}
	
	public virtual void fireF () 
	{
		fireObjA.transform.LookAt (hero.transform.position);
		// The bullet takes fireObjA's position but a fixed 270-degree yaw, not the rotation LookAt
		// just gave fireObjA.
		var missileT = (GameObject)Instantiate 
							(	bullets, 
								fireObjA.transform.position, 
								Quaternion.Euler (new Vector3 (0, 270, 0))
							);	
							

		missileT.transform.parent = container.transform;
		
		
		var fireSnd = (GameObject)Instantiate 
							(	firJetSnd, 
								transform.position, 
								transform.rotation
							);	
							
	
		Destroy (fireSnd, 1.5f);
		
		fireSnd.transform.parent = container.transform;
	}
	
	
	public virtual void OnTriggerEnter (Collider other) 
	{
		
		if (other.gameObject.name == "missileHero(Clone)")
		{
			// Removing the collider first keeps it from reporting more hits during shatter's 0.5 s
			// delay.
			Destroy ((CapsuleCollider)GetComponent(typeof(CapsuleCollider)));
			
			StartCoroutine (shatter());
		}
		
		if (other.gameObject.name == "stopper")
		{
			Destroy (gameObject);
		}
	}
	
	
	public virtual void spray () 
	{
		// Drops three coins at x -4.5, each within 1 unit of the plane's y and z, and destroys the
		// plane on the last one.
		for (int i=0; i<3; i++) 
			{		
				yy = Random.Range (transform.position.y - 1, transform.position.y + 1);
				
				zz = Random.Range (transform.position.z - 1, transform.position.z + 1);
				
				
				var medalCloneT = (GameObject)Instantiate (
					coins, 
					new Vector3 (-4.5f, yy, zz), 
						transform.rotation
					);
				
				medalCloneT.gameObject.SendMessage("blst");
					
				if (i == 2) {Destroy(gameObject);}
			}
	}
	
	
	
	public virtual IEnumerator shatter () 
	{
		// This needs at least 14 children, since GetChild throws past the last one.
		for (int cnt=0; cnt<14; cnt++) {myTransform.GetChild(cnt).gameObject.AddComponent(typeof(planesShatterT));}

		yield return new WaitForSeconds (0.5f);
		
		var deadClone = (GameObject)Instantiate (
			deadSnd, 
			myTransform.position, 
			myTransform.rotation
		);
		Destroy (deadClone, 3);
			
		
		Instantiate (
			chute, 
			myTransform.position, 
			myTransform.rotation
		);
		
		// The chute is not parented, so it outlives the plane.
		Destroy (gameObject);
		
	}
	
	
	
	public virtual void Main() {}
}
