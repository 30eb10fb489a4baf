using UnityEngine;

[System.Serializable]
public class tankShatterT : MonoBehaviour
{
	public virtual void Start ()
	{
		Destroy(gameObject , 5);
		gameObject.AddComponent(typeof(Rigidbody));
		gameObject.GetComponent<Rigidbody>().mass = 1;
		gameObject.AddComponent(typeof(SphereCollider));

	}

	public virtual void FixedUpdate ()
	{
	   GetComponent<Rigidbody>().velocity = new Vector3(0, 5, 0);
	}
}
