/*
 * Detaches a fragment, gives it a rigidbody of mass 1 and a convex mesh collider, and removes it
 * after 5 s or on touching heroTail.
 */
using UnityEngine;

[System.Serializable]
public class planesShatterT : MonoBehaviour
{
	public virtual void Start ()
	{
		transform.parent = null;
		Destroy(gameObject , 5);
		gameObject.AddComponent(typeof(Rigidbody));
		gameObject.GetComponent<Rigidbody>().mass = 1;
		gameObject.AddComponent(typeof(MeshCollider));
		((MeshCollider)gameObject.GetComponent(typeof(MeshCollider))).convex = true;


	}


	public virtual void OnTriggerEnter ( Collider other   )
	{
		if(other.gameObject.name == "heroTail")Destroy(gameObject);


	}
}
