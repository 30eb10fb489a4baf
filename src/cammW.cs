/*
 * Follows the hero: the rigidbody moves along its own negative up axis at the hero's speed each
 * physics step, while each frame y stays 3.5 above the hero and x eases toward the hero, clamped
 * between -1.5 and 1.5.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class cammW : MonoBehaviour
{
	public GameObject hero ;
	public float spd ;
	
	public cammW()
	{
	}
	
	public virtual IEnumerator Start()
	{
		hero = GameObject.Find("hero");
		// The hero's speed is read only after the first frame ends; until then FixedUpdate uses
		// the serialized spd.
		yield return new WaitForEndOfFrame();
		spd = ((heroW)hero.GetComponent(typeof(heroW))).spd;
	}
	
	public virtual void  FixedUpdate()
	{
		GetComponent<Rigidbody>().MovePosition(transform.position + transform.up * Time.deltaTime * - spd);

	}
	
	public virtual void  Update()
	{
		float zz = hero.transform.position.y + 3.5f;
		
		Vector3 tempVar = transform.position;
		tempVar.y = zz;
		transform.position = tempVar;
		
		// At 60 fps the factor is 5/60, about 0.083, so x closes roughly 8% of the gap to the hero
		// per frame.
		float xx = Mathf.Lerp(transform.position.x, hero.transform.position.x, Time.deltaTime * 5);
		
		Vector3 tempVar2 = transform.position;
		tempVar2.x = xx;
		transform.position = tempVar2;
		
		if (!(transform.position.x <= 1.5f))
		{
			Vector3 tempVar3 = transform.position;
			tempVar3.x = 1.5f;
			transform.position = tempVar3;
		}
		if (!(transform.position.x >= - 1.5f))
		{
			Vector3 tempVar4 = transform.position;
			tempVar4.x = - 1.5f;
			transform.position = tempVar4;
		}
	}
	
	public virtual void  Main()
	{
	}
}
