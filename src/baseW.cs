/*
 * Runs a destructible target that counts hero bullet hits through trigger contacts and, once
 * enough land, blows up. It spawns an explosion, a scaled scorch mark and three coins, sends
 * plus10 to the object found as pointsNo, then hides and removes itself. Start must find pointsNo
 * before heroBombed runs.
 */
using UnityEngine;

[System.Serializable]
public class baseW : MonoBehaviour
{
public int h;
private GameObject points;
public GameObject explode;
public GameObject mark;
public GameObject coins;
private float xx;
private float zz;

	public virtual void Start ()
	{
		points =  GameObject.Find("pointsNo");
	}

	public virtual void OnTriggerEnter ( Collider other   )
	{
		// Each hero bullet raises h by one and is destroyed; with h starting at 0, the sixth hit
		// makes h 6 and triggers heroBombed.
		if(other.gameObject.name == "bltHero(Clone)"){
			h += 1;
			Destroy(other.gameObject);
			if(h > 5)heroBombed();}

		if(other.gameObject.name == "eraser")Destroy(gameObject);
	}


	public virtual void heroBombed (  )
	{
spray();
var cloneExp = (GameObject)Instantiate(explode,transform.position, transform.rotation);

// Removing the sphere collider stops further trigger contacts during the 2 s the object lingers.
Destroy(gameObject.GetComponent<SphereCollider>(), 0);
var cloneMark = (GameObject)Instantiate(mark, transform.position, Quaternion.Euler(0,0,0));
Destroy(cloneMark.gameObject, 14);
cloneMark.transform.localScale = new Vector3(6, 6, 6);
 points.SendMessage("plus10");
GetComponent<AudioSource>().Play();
((MeshRenderer)GetComponent(typeof(MeshRenderer))).enabled = false;
// The hidden base stays 2 s so its sound plays out; with this script gone a bomb can't hit it again.
Destroy(this);
Destroy(gameObject, 2);

	}


	public virtual void spray (  )
	{
for(int i =0; i < 3; i++){
		
	// Each coin lands at y 0, within 0.2 units of the target on x and z.
	xx = UnityEngine.Random.Range(transform.position.x - 0.2f, transform.position.x + 0.2f);
	zz = UnityEngine.Random.Range(transform.position.z - 0.2f, transform.position.z + 0.2f);
	var clone = (GameObject)Instantiate(coins, new Vector3(xx, 0, zz), Quaternion.Euler(new Vector3(0,0,90)));
clone.gameObject.SendMessage("blst");
}
		
	}
}
