/*
 * Turns an object's renderer and collider on or off by its distance to the hero.
 */
using UnityEngine;

[System.Serializable]
public class hideE : MonoBehaviour
{
	public GameObject hero;
	public GameObject[] objects;
	public int dist;
	public MeshRenderer meshh;
	public Collider colliderr;
	public int type;
	public virtual void hide()
	{
		// The cast truncates, so 90.7 becomes 90 and the object stays visible.
		dist = (int)Vector3.Distance(hero.transform.position, transform.position);
		if (dist > 90)
		{
			meshh.enabled = false;
			colliderr.enabled = false;
		}
		if (dist <= 90)
		{
			meshh.enabled = true;
			colliderr.enabled = true;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
	}

	public virtual void Main()
	{
	}
}
