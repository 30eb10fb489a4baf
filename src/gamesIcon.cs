/*
 * Each frame, scales this icon on x and z by d divided by its distance to tar, with a floor of
 * 0.07. It also sets its world yaw to minus its parent's whole-degree yaw.
 */
using UnityEngine;

[System.Serializable]
public class gamesIcon : MonoBehaviour
{
public GameObject tar;
public float dist ;
public float d;
public int a;
public int b;
public int c;

public void Start () 
{
	
}

public void Update () 
{
dist = Vector3.Distance(tar.transform.position, transform.position);

	Vector3 scale = transform.localScale;
	scale.x = d/dist;
	this.transform.localScale = scale;
	
	scale = transform.localScale;
	scale.z = d/dist;
	this.transform.localScale = scale;

a = (int)transform.parent.transform.eulerAngles.y;
b = a*2;
// c works out to minus a, e.g. parent yaw 30 gives b 60 and c -30.
c = a - b;

Vector3 rot = this.transform.eulerAngles;
rot.y = c;
this.transform.eulerAngles = rot;

if ( transform.localScale.x < 0.07f )
{
    scale = transform.localScale;
    scale.x = 0.07f;
	this.transform.localScale = scale;
	
 	scale = transform.localScale;
 	scale.z = 0.07f;
	this.transform.localScale = scale;
}
}
}
