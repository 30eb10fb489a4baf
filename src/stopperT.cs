/*
 * Every 0.25 s, starting after 0.25 s, moves this object to 25 units behind the hero on z, keeping
 * its own x and y.
 */
using UnityEngine;

[System.Serializable]
public class stopperT : MonoBehaviour
{
public GameObject hero;
public Transform MyTransform;

	// Use this for initialization
	public virtual void Start ()
	{

hero = GameObject.Find("hero");

InvokeRepeating("follow", 0.25f, 0.25f);

MyTransform = transform;

	}

	public virtual void follow (  )
	{
var zz = hero.transform.position.z;
zz = zz - 25;
var MyTransformP = MyTransform.position;
MyTransformP.z = zz;
MyTransform.position = MyTransformP;

		
	}
}
