/*
 * Runs an enemy tank that turns toward heroTar, shows its body within 70 units, fires within 45
 * units, and breaks apart when hit by a hero missile. Start hides the body and shatter pieces,
 * waits a frame, then schedules either single shots every 2 s or three-shot bursts every 3.5 s. It
 * also schedules a distance check each second that sets dist, which both firing paths read.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tankT : MonoBehaviour
{
public GameObject hero;
public float dist;
public GameObject markBybullet;
private Quaternion targetRot;
public GameObject body;
public GameObject shatter;
public GameObject missile;
public GameObject missilePoint;
public GameObject mussle;
private float shoots;
private Transform myTransform;
public bool multi;
private GameObject gui;
public GameObject fireSnd;
public GameObject deadSnd;
private float yy;
private float zz;
public GameObject coins;


	public virtual IEnumerator Start ()
	{
myTransform = transform;
gui = GameObject.Find("gui");
hero = GameObject.Find("heroTar");
body.gameObject.SetActive(false);
shatter.gameObject.SetActive(false);
		
yield return new WaitForEndOfFrame();
if(!multi)InvokeRepeating("hitSingle", UnityEngine.Random.Range(2.5f, 3.5f), 2f);

if(multi)InvokeRepeating("hitMulti", UnityEngine.Random.Range(2.5f,3.5f), 3.5f);

InvokeRepeating("distF", 0f, 1f);
	}

	public virtual void fireF (  )
	{
GetComponent<Animation>().Play("shoot");
Instantiate(missile, missilePoint.transform.position, missilePoint.transform.rotation);

var cloneShot = (GameObject)Instantiate(mussle, missilePoint.transform.position, missilePoint.transform.rotation);
cloneShot.transform.localScale = new Vector3(12,12,12);
// Parenting the muzzle flash to missilePoint keeps it with the barrel during its 0.2 s life.
cloneShot.transform.parent = missilePoint.transform;
Destroy(cloneShot, 0.2f);
var cloneSND = (GameObject)Instantiate(fireSnd, transform.position, transform.rotation);
Destroy(cloneSND, 2);

	}


	public virtual void hitSingle (  )
	{

if(!(dist >= 45))fireF();
	}


	public virtual void hitMulti (  )
	{

// A burst fires three times 0.4 s apart, taking 0.8 s, well within the 3.5 s repeat.
if(!(dist >= 45))StartCoroutine(hitMultiF());
	}


	public virtual IEnumerator hitMultiF (  )
	{
fireF();
yield return new WaitForSeconds(0.4f);
fireF();
yield return new WaitForSeconds(0.4f);
fireF();
	}

	public virtual void Update ()
	{
targetRot = Quaternion.LookRotation(hero.transform.position - myTransform.position);
myTransform.rotation = Quaternion.Slerp(myTransform.rotation, targetRot, Time.deltaTime* 3);
// Clamps x to at most 1; for example, x = 1.3 becomes 1 and x = 0.5 is untouched.
if(!(transform.position.x <= 1)){
var pos = transform.position;
pos.x = 1;
transform.position = pos;

}


	}

	public virtual void distF (  )
	{
dist = Vector3.Distance(hero.transform.position, myTransform.position);
// This only shows the body; nothing in distF hides it again when the hero moves away.
if(!(dist >= 70))body.gameObject.SetActive(true);
	}


	public virtual IEnumerator OnTriggerEnter ( Collider other   )
	{
if(other.gameObject.name == "missileHero(Clone)"){
var deadClone = (GameObject)Instantiate(deadSnd, transform.position, transform.rotation);
Destroy(deadClone,3);
 // Stopping distF keeps it from turning the body back on after it is hidden for the shatter.
 CancelInvoke("distF");
body.gameObject.SetActive(false);
shatter.gameObject.SetActive(true);

if(shatter.transform.childCount > 0)
    {
    // Each shatter child gets tankShatterT, which adds physics and lifts it upward.
    for(int cnt =0; cnt < shatter.transform.childCount; cnt++){
    shatter.transform.GetChild(cnt).gameObject.AddComponent(typeof(tankShatterT));
    }
    }
gui.SendMessage("plus20");
spray();
Destroy(gameObject , 0.25f);
}

if(other.gameObject.name == "land"){
	// Because OnTriggerEnter runs as a coroutine, touching land waits 2 s before the body turns
	// kinematic, so physics still moves it during that time.
	yield return new WaitForSeconds(2f);
	GetComponent<Rigidbody>().isKinematic = true;
}

if(other.gameObject.name == "stopper")Destroy(gameObject);
		
	}


	public virtual void spray (  )
	{
for(int i =0; i < 2; i++){
// Coins appear at fixed x = -4.5, between 4 and 5 units above the tank and within 1 unit of it on
// z.
yy = UnityEngine.Random.Range(transform.position.y + 5, transform.position.y + 4);
zz = UnityEngine.Random.Range(transform.position.z -1, transform.position.z + 1);
	var clone = (GameObject)Instantiate(coins, new Vector3(-4.5f, yy, zz), transform.rotation);
clone.gameObject.SendMessage("blst");
}
		
	}


	public virtual void OnCollisionEnter ( Collision collision   )
	{
		ContactPoint contact = collision.contacts[0];
 		Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
		if(collision.gameObject.name == "missileHero(Clone)")
        Instantiate(markBybullet, myTransform.position, myTransform.rotation);

	}


	public virtual void Awake ()
	{
// Awake runs before Start, so the shoot clip is set to double speed before any fireF can play it.
GetComponent<Animation>()["shoot"].speed = 2;
	}
}
