using UnityEngine;
using System.Collections;

/// <summary>
/// Enemy jet, the twin of airbusT: flies ahead on its local z, fires at the hero, breaks up when a
/// hero missile hits it and is removed at the stopper.
/// </summary>
[System.Serializable]
public class jetT : MonoBehaviour
{
	private Transform myTransform;
	
	private GameObject hero;
	
	private GameObject container;
	
	public GameObject bullets;
	
	public float spd;
	
	public bool multi;
	
	public GameObject fireObjA;
	
	public GameObject deadSnd;
	
	public GameObject firJetSnd;
	
	
	/// <summary>
	/// Waits for the end of the frame so multi, set by the spawner right after Instantiate, is
	/// read.
	/// </summary>
	public virtual IEnumerator Start () 
	{
		myTransform = transform;
		
		hero = GameObject.Find ("hero");
		
		container = GameObject.Find ("container");
		
		yield return new WaitForEndOfFrame ();
		
		if (!multi) {InvokeRepeating ("fireF", 0f, 1.5f);}
		
		if (multi) {InvokeRepeating ("hitMulti", 0.25f, 2.0f);}
	}
	
	public virtual void Update () 
	{
		myTransform.Translate (0, 0, spd * Time.deltaTime);
	}
	
	public virtual void hitMulti () 
	{
		StartCoroutine (hitMultiF ());
	}
	
	public virtual IEnumerator hitMultiF () 
	{
		// One volley is three shots 0.1 s apart.
		fireF();
		yield return new WaitForSeconds (0.1f);
		fireF();
		yield return new WaitForSeconds (0.1f);
		fireF();
	}
	
	public virtual void fireF () 
	{
		fireObjA.transform.LookAt (hero.transform.position);
		var missileT = (GameObject)Instantiate (bullets, fireObjA.transform.position, fireObjA.transform.rotation);
		missileT.transform.parent = container.transform;
		
		var fireSnd = (GameObject)Instantiate (firJetSnd, transform.position, transform.rotation);
		Destroy (fireSnd, 1.5f);
	}
	
	public virtual void OnTriggerEnter (Collider other) 
	{
		if (other.gameObject.name == "missileHero(Clone)")
		{
			// Removing the collider blocks further triggers, so shatter starts only once.
			Destroy (GetComponent<Collider>());
			
			StartCoroutine (shatter());
		}
		
		if (other.gameObject.name == "stopper")
		{
			Destroy (gameObject);
		}
	}
	
	public virtual IEnumerator shatter () 
	{
		// Every child breaks off as debris (planesShatterT unparents each in its own Start).
		for (int cnt=0; cnt<myTransform.childCount; cnt++) {myTransform.GetChild(cnt).gameObject.AddComponent(typeof(planesShatterT));}

		yield return new WaitForSeconds (0.5f);
		
		var deadClone = (GameObject)Instantiate (deadSnd, myTransform.position, myTransform.rotation);
		Destroy (deadClone, 3);
		
		Destroy (gameObject);
	}
}
