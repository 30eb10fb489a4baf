/*
 * Falling bolt: Start sends it down at 25 units per second. On first contact with an out1–out4
 * clone it stops, shows lit, spawns lightningPoints, plays a sound and destroys itself one second
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lightninigFallE : MonoBehaviour
{
	public GameObject lit;
	public GameObject lightningPoints;
	public AudioClip lightningPointsSnd;
	public int tt;
	public bool rept;
	public virtual void Start()
	{
		this.GetComponent<Rigidbody>().velocity = new Vector3(0, -25, 0);
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if ((((other.gameObject.name == "out1(Clone)" || other.gameObject.name == "out2(Clone)") || other.gameObject.name == "out3(Clone)") || other.gameObject.name == "out4(Clone)") && rept == false)
		{
			// Removing the Rigidbody ends the fall; rept keeps later trigger contacts during the
			// wait from repeating the spawn.
			Destroy((Rigidbody)this.GetComponent(typeof(Rigidbody)));
			lit.SetActive(true);
			Instantiate(lightningPoints, this.transform.position, this.transform.rotation);
			AudioSource.PlayClipAtPoint(lightningPointsSnd, this.transform.position);
			tt++;
			rept = true;
			yield return new WaitForSeconds(1);
			dd();
		}
	}

	public virtual void dd()
	{
		Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
