/*
 * Pickup that removes itself after eight seconds, or brightens lit to 1.5 and vanishes 0.3 seconds
 * after "hero" enters it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lightPointsE : MonoBehaviour
{
	public GameObject lit;
	public GameObject coins;
	public virtual void Start()
	{
		Invoke("aa", 8);
	}

	public virtual void aa()
	{
		Destroy(this.gameObject);
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "hero")
		{
			((Light)lit.GetComponent(typeof(Light))).intensity = 1.5f;
			yield return new WaitForSeconds(0.3f);
			Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
