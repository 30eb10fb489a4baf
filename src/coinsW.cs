/*
 * Drives a coin that blst scatters with a random sideways velocity and then, after 0.7 to 1
 * second, turns into a homing object that flies at 9 units per second to the dollarsTarget object.
 * Touching that target spawns a two-second effect, adds points through plus10 and destroys the
 * coin.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class coinsW : MonoBehaviour
{
	public GameObject dollarTar ;
	public bool gotoTar ;
	public bool freefall ;
	public GameObject points ;
	private Transform myT ;
	public GameObject coin2points ;
	
	public virtual void  Start()
	{
		dollarTar = GameObject.Find("dollarsTarget");
		points = GameObject.Find("pointsNo");
		myT = transform;
	}
	
	public virtual void  Update()
	{
		if (gotoTar)
		{
			myT.LookAt(dollarTar.transform);
			myT.Translate(Vector3.forward * Time.deltaTime * (float) 9);
		}
	}
	
	public virtual void  LateUpdate()
	{
		Vector3 tempVar = myT.position;
		// Runs after Update's LookAt and Translate, putting the coin back on y = 0 and clearing
		// any z roll.
		tempVar.y = 0;
		myT.position = tempVar;
		
		Vector3 tempVar2 = myT.localEulerAngles;
		tempVar2.z = 0;
		myT.localEulerAngles = tempVar2;
	}
	
	public virtual IEnumerator blst()
	{
		yield return new WaitForEndOfFrame();
		float xx = UnityEngine.Random.Range(- 1.5f, 1.5f);
		// The integer overload excludes its upper bound, so zz is only -1 or 0.
		int zz = UnityEngine.Random.Range(- 1, 1);
		GetComponent<Rigidbody>().velocity = new Vector3(xx, (float) 0, (float) zz);
		yield return new WaitForSeconds(UnityEngine.Random.Range(0.7f, (float) 1));
		((SphereCollider)gameObject.GetComponent(typeof(SphereCollider))).enabled = true;
		// With the Rigidbody gone, Update's Translate alone moves the coin, and the sphere
		// collider enabled just before lets it reach dollarsTarget's trigger.
		UnityEngine.Object.Destroy(((Rigidbody)GetComponent(typeof(Rigidbody))));
		gotoTar = true;
	}
	
	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "dollarsTarget")
		{
			GameObject dol = (GameObject) UnityEngine.Object.Instantiate(coin2points, myT.position, myT.rotation);
			UnityEngine.Object.Destroy(dol, (float) 2);
			points.SendMessage("plus10");
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void  Main()
	{
	}
}
