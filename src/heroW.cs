/*
 * The player's ship. It creeps forward, fires from two side points five times a second, and reacts
 * to named trigger objects. Hazards and enemy bullets go to the gui. Progress markers go to the
 * controller. Health and shield pickups are handled here. wait2dead runs the death sequence that
 * ends in loseF.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class heroW : MonoBehaviour
{


	private Transform myT;
	public GameObject controller;
	private GameObject bulletsPointL;
	private GameObject bulletsPointR;
	public GameObject bullets;
	public GameObject gui;
	public GameObject explode;
	public GameObject bltVilHit;
	public float spd;
	public bool guarded;
	public GameObject admobObj;
	public GameObject deadSnd;
	public GameObject healthPointSnd;
	public GameObject endSnd;

	public virtual void  Start()
	{
		myT = transform;
		admobObj = GameObject.Find("admob");
		bulletsPointL = GameObject.Find("vidLbullet");
		bulletsPointR = GameObject.Find("vidRbullet");
		gui = GameObject.Find("gui");
		controller = GameObject.Find("controller");
		spd = -0.2f;
		// Firing starts 2 seconds in and repeats every 0.2 seconds. Each shot is two bullets, and
		// each bullet is destroyed 2 seconds after it spawns.
		InvokeRepeating("bul", 2, 0.2f);
	}

	public virtual void  bul()
	{
		GameObject bulletL = (GameObject) (Instantiate(bullets, bulletsPointL.transform.position, Quaternion.identity));
		Destroy(bulletL, 2);
		GameObject bulletR = (GameObject) (Instantiate(bullets, bulletsPointR.transform.position, Quaternion.identity));
		Destroy(bulletR, 2);
	}

	public virtual void  initial()
	{
	}

	public virtual void  FixedUpdate()
	{
		// spd is -0.2 and is negated here, so the hero moves forward at 0.2 units per second.
		GetComponent<Rigidbody>().MovePosition((Vector3) (myT.position + (myT.forward * Time.deltaTime * -spd)));
		Vector3 localPos = transform.localPosition;
		localPos.y = 0;
		transform.localPosition = localPos;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "well(Clone)")
		{
			gui.SendMessage("herogothit");
		}
		// While guarded, enemy bullets pass through with no effect, and they are not destroyed
		// here either.
		if (other.gameObject.name == "bltVil(Clone)" && !guarded)
		{
			gui.SendMessage("herogothit");
			Destroy(other.gameObject);
			GetComponent<AudioSource>().Play();
			GameObject blt = (GameObject) (Instantiate(bltVilHit, myT.position, myT.rotation));
			Destroy(blt.gameObject, 0.25f);
		}
		// Each progress marker is forwarded to the controller and then destroyed, so it counts
		// once.
		if (other.gameObject.name == "gameLength25")
		{
			controller.SendMessage("gameLength25");
			Destroy(other.gameObject);
		}
		if (other.gameObject.name == "gameLength50")
		{
			controller.SendMessage("gameLength50");
			Destroy(other.gameObject);
		}
		if (other.gameObject.name == "gameLength75")
		{
			controller.SendMessage("gameLength75");
			Destroy(other.gameObject);
		}
		if (other.gameObject.name == "gameLength100")
		{
			controller.SendMessage("gameLength100");
			Destroy(other.gameObject);
		}
		if (other.gameObject.name == "plus(Clone)")
		{
			gui.SendMessage("herogotHealth");
			Destroy(other.gameObject);
			Instantiate(healthPointSnd, myT.position, myT.rotation);
		}
		if (other.gameObject.name == "heroGuard(Clone)")
		{
			// guardF starts the shield's 8-second timer.
			other.SendMessage("guardF");
			// Clearing the tag keeps this shield from matching the heroGuardsTag search below.
			// Parenting it to the hero makes it follow the hero.
			other.tag = "Untagged";
			guarded = true;
			other.transform.position = transform.position;
			other.transform.parent = transform;
			GameObject[] guards = GameObject.FindGameObjectsWithTag("heroGuardsTag");
			yield return new WaitForEndOfFrame();
			for (int i = 0; i < guards.Length; i++)
			{
				Destroy(guards[i]);
			}
		}
	}

	public virtual IEnumerator wait2dead()
	{
		// Stopping bul first means no bullets spawn during the death sequence.
		CancelInvoke("bul");
		controller.GetComponent<AudioSource>().volume = 0.25f;
		((SphereCollider) (gameObject.GetComponent(typeof(SphereCollider)))).enabled = false;
		Instantiate(explode, myT.position, myT.rotation);
		Instantiate(deadSnd, myT.position, myT.rotation);
		((MeshRenderer) (gameObject.GetComponent(typeof(MeshRenderer)))).enabled = false;
		controller.SendMessage("cancelAllF");
		yield return new WaitForSeconds(1);
		Instantiate(endSnd, myT.position, myT.rotation);
		yield return new WaitForSeconds(1);
		controller.SendMessage("loseF");
		// Time stops only at the end, since WaitForSeconds runs on scaled time and would never
		// finish after timeScale is 0.
		Time.timeScale = 0;
	}

	public virtual void Main()
	{
	}
}
