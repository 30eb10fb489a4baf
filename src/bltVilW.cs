/*
 * Gives a bullet a forward velocity of spd, schedules its removal after 3 s, then removes this
 * script.
 */
using UnityEngine;

[System.Serializable]
public class bltVilW : MonoBehaviour
{
public int spd;


	public virtual void Start ()
	{

		Destroy(gameObject , 3);
		GetComponent<Rigidbody>().velocity = transform.forward * spd;
		Destroy(this);


	}
}
