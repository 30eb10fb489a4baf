/*
 * Runs one target that turns toward the hero and fires a bullet every 4 seconds until hero bullets
 * wear its health down. Its health depends on the scene read from interScene, and copies marked
 * tough switch themselves off in scenes 1 and 2. On death it scatters two coins, raises noofDead
 * on the parent's headW, adds points, leaves explosion, flames and sound objects, and removes
 * itself after 2 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class headBaseW : MonoBehaviour
{
	
	private Transform myT ;
	private GameObject points ;
	
	private Quaternion targetRot ;
	
	public int h ;
	
	public GameObject bullets ;
	
	public GameObject hero ;
	
	public GameObject flames ;
	
	public GameObject explo ;
	
	public bool dead ;
	
	public bool tough ;
	
	public GameObject interScene ;
	
	public int scene ;
	
	public GameObject firePlace ;
	
	public GameObject deadSnd ;
	
	public GameObject coins ;
	
	private float xx ;
	private float zz ;
	
	public virtual IEnumerator Start()
	{
		myT = transform;
		h = 30;
		hero = GameObject.Find("hero");
		points = GameObject.Find("pointsNo");
		interScene = GameObject.Find("interScene");
		scene = ((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene;
		// Deactivation does not return from Start; the health checks below still run before the
		// yield.
		if (tough && scene <= 2)
			gameObject.SetActive(false);
		// Health is 30 hits up to scene 2, 60 in scene 3 and 90 from scene 4; each hero bullet
		// removes 1.
		if (scene <= 2)
			h = 30;
		if (scene == 3)
			h = 60;
		if (scene >= 4)
			h = 90;
		yield return new WaitForEndOfFrame();
		InvokeRepeating("fireFun", (float) 4, (float) 4);
	}
	
	public virtual void  Update()
	{
		if (!dead)
		{
			// At 60 fps the factor 2.5/60 is about 0.042, so the target turns about 4% of the
			// remaining angle per frame.
			targetRot = Quaternion.LookRotation(hero.transform.position - myT.position);
			myT.rotation = Quaternion.Slerp(myT.rotation, targetRot, Time.deltaTime * 2.5f);
		}
	}
	
	public virtual void  fireFun()
	{
		// Both branches spawn the same bullet at speed 3 and play the shot sound, so each call
		// while alive fires once.
		if (!dead)
			if (scene > 2 && UnityEngine.Random.Range(0, 3) == 2)
			{
				GameObject blt = (GameObject) UnityEngine.Object.Instantiate(bullets, myT.position, myT.rotation);
				((bltVilW)blt.gameObject.GetComponent(typeof(bltVilW))).spd = 3;
				GetComponent<AudioSource>().Play();
			}
			else
			{
				GameObject blt = (GameObject) UnityEngine.Object.Instantiate(bullets, myT.position, myT.rotation);
				((bltVilW)blt.gameObject.GetComponent(typeof(bltVilW))).spd = 3;
				GetComponent<AudioSource>().Play();
			}
	}
	
	public virtual void  OnTriggerEnter(Collider other)
	{
		// Only objects named exactly bltHero(Clone), the name Unity gives an instantiated bltHero,
		// count as hits.
		if (other.gameObject.name == "bltHero(Clone)")
		{
			h--;
			
			UnityEngine.Object.Destroy(other.gameObject);
			if (h <= 0)
			{
				spray();
				dead = true;
				((headW)((Transform) myT.parent).GetComponent(typeof(headW))).noofDead = ((headW)((Transform) myT.parent).GetComponent(typeof(headW))).noofDead + 1;
				// Removing the collider stops further hits, and destroying this script stops
				// turning and firing, while the object with its hidden renderer stays 2 more
				// seconds.
				UnityEngine.Object.Destroy(((SphereCollider)GetComponent(typeof(SphereCollider))));
				
				UnityEngine.Object.Instantiate(explo, myT.position, Quaternion.Euler((float) 0, (float) 0, (float) 0));
				GameObject flm = (GameObject) UnityEngine.Object.Instantiate(flames, myT.position, Quaternion.Euler((float) 0, (float) 0, (float) 0));
				flm.transform.parent = myT.parent;
				
				
				
				points.SendMessage("plus10");
				
				UnityEngine.Object.Instantiate(deadSnd, myT.position, myT.rotation);
				
				((MeshRenderer)GetComponent(typeof(MeshRenderer))).enabled = false;
				UnityEngine.Object.Destroy(this);
				UnityEngine.Object.Destroy(gameObject, (float) 2);
			}
		}
	}
	
	public virtual void  spray()
	{
		// Two coins land within 0.2 units of this point on x and z at y = 0, each started with
		// blst.
		for (int i = 0; i < 2; i++)
		{
			xx = UnityEngine.Random.Range(myT.position.x - 0.2f, myT.position.x + 0.2f);
			zz = UnityEngine.Random.Range(myT.position.z - 0.2f, myT.position.z + 0.2f);
			GameObject coin = (GameObject) UnityEngine.Object.Instantiate(coins, new Vector3(xx, (float) 0, zz), Quaternion.Euler(new Vector3((float) 0, (float) 0, (float) 90)));
			coin.gameObject.SendMessage("blst");
		}
	}
	
	public virtual void  Main()
	{
	}
}
