/*
 * Flies a missile straight at the object found as enemyMissileTar at 55 units per second. It
 * explodes with sound when it enters the hero or land trigger, and otherwise expires after 2 s.
 */
using UnityEngine;

[System.Serializable]
public class tankMissileT : MonoBehaviour
{
public GameObject markBybullet;
public GameObject tar;
public GameObject explosionTank;
public GameObject explosionGrass;
public bool byPlanes;
public bool byTanks;
public AudioClip explodeSND;
public Transform myT;
public AudioClip missDrop;


	public virtual void Start ()
	{

tar = GameObject.Find("enemyMissileTar");

		myT = transform;
 Destroy(gameObject,2);
 // Kinematic, so the body ignores forces and moves only by the Translate in Update.
 GetComponent<Rigidbody>().isKinematic = true;

myT.LookAt(tar.transform.position);
	}


	public virtual void Update ()
	{

		
		myT.Translate(0, 0, 55*Time.deltaTime);
		
	}


	public virtual void FixedUpdate ()
	{
	}


	public virtual void OnTriggerEnter ( Collider other   )
	{
		if(other.gameObject.name == "hero" || other.gameObject.name == "land"){
			Instantiate(explosionTank, myT.position, Quaternion.Euler(0,UnityEngine.Random.Range(-100, 100), 0));
			AudioSource.PlayClipAtPoint(explodeSND, myT.position);
            Destroy(gameObject);
		}

	}


	public virtual void OnCollisionEnter ( Collision collision   )
	{
		// The first contact's normal orients the mark to the land surface, while the mark itself
		// is placed at the missile's position.
		ContactPoint contact = collision.contacts[0];
 		Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
		if(collision.gameObject.name == "land")
        Instantiate(markBybullet, myT.position, rot);

	}
}
