/*
 * A second kind of turret head. It turns smoothly toward the hero and fires one bullet every 2
 * seconds. Hero bullets count h down. When h reaches zero it spawns coins and an explosion, adds
 * points and raises the parent headW's noofDead. Then it removes this script and destroys itself 2
 * seconds later. Heads marked tough are switched off in scenes 1 and 2.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class headSprinkW : MonoBehaviour
{


	private Transform myT;
	private GameObject points;
	private Quaternion targetRot;
	public int h;
	public GameObject bullets;
	public GameObject hero;
	public GameObject flames;
	public GameObject explo;
	public bool dead;
	public bool tough;
	public GameObject interScene;
	public int scene;
	public GameObject shootSnd;
	public GameObject coins;
	private float xx;
	private float zz;

	public virtual IEnumerator Start()
	{
		myT = transform;
		h = 20;
		hero = GameObject.Find("hero");
		points = GameObject.Find("pointsNo");
		interScene = GameObject.Find("interScene");
		scene = interScene.GetComponent<interSceneW>().scene;
		// Deactivating the object halts this coroutine at its next yield, so a tough head in an
		// early scene never starts firing.
		if (tough && scene <= 2)
		{
			gameObject.SetActive(false);
		}
		// These values replace the 20 set above; every scene number falls into exactly one branch.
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
		
			InvokeRepeating("fireFun", 2, 2);
	}

	public virtual void  Update()
	{
		if (!dead)
		{
			targetRot = Quaternion.LookRotation(hero.transform.position - myT.position);
			// Slerp at 2.5 × deltaTime lets the head lag behind a moving hero instead of snapping
			// to it.
			myT.rotation = Quaternion.Slerp(myT.rotation, targetRot, Time.deltaTime * 2.5f);
		}
	}

	public virtual void  fireFun()
	{
		if (!dead)
		{
			if (scene > 2 && UnityEngine.Random.Range(0, 3) == 2)
			{
				GameObject blt = (GameObject) (Instantiate(bullets, myT.position, myT.rotation));
				blt.gameObject.GetComponent<bltVilW>().spd = 3;
				GameObject snd = (GameObject) (Instantiate(shootSnd, transform.position, transform.rotation));
				Destroy(snd, 2);
			}
			else
			{
				GameObject blt = (GameObject) (Instantiate(bullets, myT.position, myT.rotation));
				blt.gameObject.GetComponent<bltVilW>().spd = 3;
				GameObject snd = (GameObject) (Instantiate(shootSnd, transform.position, transform.rotation));
				Destroy(snd, 2);
			}
			// This sound spawns on every shot, in addition to the one in whichever branch ran.
			GameObject extraSnd = (GameObject) (Instantiate(shootSnd, myT.position, myT.rotation));
			Destroy(extraSnd, 2);
		}
	}

	public virtual void  OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "bltHero(Clone)")
		{
			h = h - 1;
			Destroy(other.gameObject);
			if (h <= 0)
			{
				spray();
				dead = true;
				myT.parent.GetComponent<headW>().noofDead = myT.parent.GetComponent<headW>().noofDead + 1;
				Destroy((SphereCollider) (GetComponent(typeof(SphereCollider))));
				Instantiate(explo, myT.position, Quaternion.identity);
				points.SendMessage("plus10");
				GameObject badExplo = (GameObject) (Instantiate(flames, myT.position, Quaternion.identity));
				badExplo.transform.parent = myT.parent;
				GetComponent<AudioSource>().Play();
				// Removing the script at once stops Update and fireFun. The 2-second delay on the
				// object leaves time for the explosion sound from its AudioSource to play.
				Destroy(this);
				Destroy(gameObject, 2);
			}
		}
	}

	public virtual void  spray()
	{
		for (int i = 0; i < 2; i++)
		{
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
