/*
 * A turret head that turns straight at the hero every frame and fires from each point in
 * designSprink every 4 seconds. Each bullet from the hero takes one point off h. At zero the head
 * drops coins, plays its explosion and flames, adds points and raises the parent headW's noofDead,
 * which headW counts toward the win. Firing starts only after Start has set h from the scene and
 * waited one frame.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class headDesignW : MonoBehaviour
{


	private Transform myT;
	public int h;
	public GameObject bullets;
	public GameObject hero;
	public GameObject flames;
	public GameObject explo;
	public bool dead;
	public bool tough;
	private GameObject points;
	public GameObject interScene;
	public int scene;
	public GameObject[] designSprink;
	public GameObject shootSnd;
	public GameObject exploSnd;
	public GameObject coins;
	private float xx;
	private float zz;
	private GameObject pts;

	/// <summary>
	/// h is set from interSceneW's scene, so the 40 is always overwritten: scenes up to 2 get 30
	/// hits, scene 3 gets 60, scene 4 and above get 90.
	/// </summary>
	public virtual IEnumerator Start()
	{
		myT = transform;
		h = 40;
		hero = GameObject.Find("hero");
		points = GameObject.Find("pointsNo");
		interScene = GameObject.Find("interScene");
		scene = ((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene;
		
		if (scene <= 2)
		{
			h = 30;
		}
		if (scene == 3)
		{
			h = 60;
		}
		if (scene >= 4)
		{
			h = 90;
		}
		yield return new WaitForEndOfFrame();
		
			// The first volley comes 4 seconds after this call, then one every 4 seconds. fireFun
			// checks dead each time, so a dead head stops shooting.
			InvokeRepeating("fireFun", 4, 4);
	}

	public virtual void  Update()
	{
		if (!dead)
		{
			myT.LookAt(hero.transform.position);
		}
	}

	public virtual void  fireFun()
	{
		if (!dead)
		{
			StartCoroutine(fireFunIn());
		}
	}

	public virtual IEnumerator fireFunIn()
	{
		// Range(0, 3) on ints returns 0, 1 or 2, so about one volley in three is the staggered,
		// slower kind. For example, with 10 points that volley takes 0.3 seconds.
		if (UnityEngine.Random.Range(0, 3) == 2)
		{
			for (int i = 0; i < designSprink.Length; i++)
			{
				GameObject blt = (GameObject) (Instantiate(bullets, designSprink[i].transform.position, designSprink[i].transform.rotation));
				blt.gameObject.GetComponent<bltVilW>().spd = 2;
				yield return new WaitForSeconds(0.03f);
			}
		}
		else
		{
			for (int i = 0; i < designSprink.Length; i++)
			{
				GameObject blt = (GameObject) (Instantiate(bullets, designSprink[i].transform.position, designSprink[i].transform.rotation));
				blt.gameObject.GetComponent<bltVilW>().spd = 3;
			}
		}
		// In the staggered case the sound plays only after the last bullet has spawned.
		GameObject snd = (GameObject) (Instantiate(shootSnd, myT.position, myT.rotation));
		Destroy(snd, 2);
	}

	public virtual void  OnTriggerEnter(Collider other)
	{
		// Only bullets whose name matches the hero bullet clone take health away.
		if (other.gameObject.name == "bltHero(Clone)")
		{
			h = h - 1;
			Destroy(other.gameObject);
			if (h <= 0)
			{
				// The head stays in the scene as a dead wreck. Removing its sphere collider and
				// setting dead stop the turning, the firing and this hit path.
				spray();
				dead = true;
				// The head needs a parent that has a headW component, or this line fails.
				myT.parent.GetComponent<headW>().noofDead = myT.parent.GetComponent<headW>().noofDead + 1;
				Destroy((SphereCollider) (GetComponent(typeof(SphereCollider))));
				Instantiate(explo, myT.position, Quaternion.identity);
				points.SendMessage("plus10");
				GameObject badExplo = (GameObject) (Instantiate(flames, myT.position, Quaternion.identity));
				// The flames are parented to the parent, so they move with the body.
				badExplo.transform.parent = myT.parent;
				GameObject snd = (GameObject) (Instantiate(exploSnd, myT.position, myT.rotation));
				Destroy(snd, 2);
			}
		}
	}

	public virtual void  spray()
	{
		for (int i = 0; i < 2; i++)
		{
			// Each of the two coins lands within 0.2 units of the head on x and z, at y = 0.
			xx = UnityEngine.Random.Range(myT.position.x - 0.2f, myT.position.x + 0.2f);
			zz = UnityEngine.Random.Range(myT.position.z - 0.2f, myT.position.z + 0.2f);
			GameObject coin = (GameObject) (Instantiate(coins, new Vector3(xx, 0, zz), Quaternion.Euler(new Vector3(0, 0, 90))));
			coin.gameObject.SendMessage("blst");
		}
	}

	public virtual void Main()
	{
	}
}
