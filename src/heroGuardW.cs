/*
 * A shield carried by the hero that destroys any enemy-tagged object it touches. Once trig is set,
 * by guardF after 8 seconds or by the space key, its particle sizes shrink. When they shrink to
 * nothing, it clears the hero's guarded flag and removes itself.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class heroGuardW : MonoBehaviour
{


	public ParticleEmitter p;
	public bool trig;

	public virtual void  Update()
	{
		if (trig)
		{
			// Sizes fall 5 per second, so a minSize of 2 runs out in 0.4 seconds.
			p.minSize = p.minSize - (5 * Time.deltaTime);
			p.maxSize = p.maxSize - (5 * Time.deltaTime);
		}
		// This check does not depend on trig, so a shield whose minSize starts at 0 ends on its
		// first frame.
		if (p.minSize <= 0)
		{
			GameObject a = GameObject.Find("hero");
			a.GetComponent<heroW>().guarded = false;
			Destroy(gameObject);
		}
		if (Input.GetKey("space"))
		{
			trig = true;
		}
	}

	public virtual IEnumerator guardF()
	{
		yield return new WaitForSeconds(8);
		trig = true;
	}

	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "enemies")
		{
			Destroy(other.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
