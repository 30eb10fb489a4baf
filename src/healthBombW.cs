/*
 * A pickup. When the hero touches it, it sends a wave and a sound, then sends heroBombed to every
 * object tagged enemies and destroys itself.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class healthBombW : MonoBehaviour
{


	public GameObject wave;
	public GameObject[] waypoints;
	public GameObject wavSnd;

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "hero")
		{
			yield return new WaitForSeconds(0.2f);
			Instantiate(wave, transform.position, transform.rotation);
			GameObject aaa = (GameObject) (Instantiate(wavSnd, transform.position, transform.rotation));
			Destroy(aaa, 2);
			yield return new WaitForSeconds(0.1f);
			// The search runs after the waits, so enemies spawned in the meantime are included.
			waypoints = GameObject.FindGameObjectsWithTag("enemies");
			yield return new WaitForEndOfFrame();
			for (int i = 0; i < waypoints.Length; i++)
			{
				waypoints[i].SendMessage("heroBombed");
			}
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
