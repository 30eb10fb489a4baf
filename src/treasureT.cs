/*
 * Spills three coins at x = -4.5 near its position when a hero missile enters its trigger, then
 * removes itself.
 */
using UnityEngine;

[System.Serializable]
public class treasureT : MonoBehaviour
{
private Transform myT;
public float incre;
public float a;
public float yy;
public float zz;
public GameObject co;

	public virtual void Start ()
	{
myT = transform;
a = 2;
var RO = myT.rotation;
RO.y = 180;
myT.rotation = RO;
	}


	public virtual void OnTriggerEnter ( Collider other   )
	{
		if(other.gameObject.name == "missileHero(Clone)")spray();

	}


	public virtual void spray (  )
	{
for(int i =0; i < 3; i++){
yy = UnityEngine.Random.Range(myT.position.y - 1, myT.position.y + 1);
zz = UnityEngine.Random.Range(myT.position.z - 1, myT.position.z + 1);
var clone = (GameObject)Instantiate(co, new Vector3(-4.5f, yy, zz), myT.rotation);
clone.gameObject.SendMessage("blst");
// Removal is requested only on the last pass, after the third coin is placed.
if(i == 2)Destroy(gameObject);
}
	}
}
