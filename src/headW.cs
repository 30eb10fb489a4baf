/*
 * The boss body that carries the turret heads. One second after start it moves forward each
 * physics step at spd. It steers on a repeating 40-second cycle toward three target objects. Its
 * heads add to noofDead, and once enough are dead it explodes, leaves a mark, lifts itself away
 * and tells the controller the player won.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class headW : MonoBehaviour
{


	private Transform myT;
	private Quaternion targetRot;
	public GameObject controller;
	public GameObject hero;
	public GameObject explode;
	public GameObject mark;
	public float spd;
	public float inc;
	public GameObject tarL;
	public GameObject tarR;
	public GameObject tarD;
	public bool time2move;
	public GameObject interScene;
	public int scene;
	public int noofDead;

	public virtual IEnumerator Start()
	{
		myT = transform;
		hero = GameObject.Find("hero");
		controller = GameObject.Find("controller");
		tarL = GameObject.Find("headTarL");
		tarR = GameObject.Find("headTarR");
		tarD = GameObject.Find("headTarD");
		interScene = GameObject.Find("interScene");
		scene = interScene.GetComponent<interSceneW>().scene;
		yield return new WaitForSeconds(1);
		time2move = true;
	}

	public virtual void  FixedUpdate()
	{
		if (time2move)
		{
			// Inside FixedUpdate, Time.deltaTime gives the fixed step, so speed is spd units per
			// second.
			GetComponent<Rigidbody>().MovePosition((Vector3) (myT.position + (myT.forward * Time.deltaTime * spd)));
		}
	}

	public virtual void  Update()
	{
		if (time2move)
		{
			// inc rises 2 per second and wraps at 80, so one cycle lasts 40 seconds. From 0 to 5
			// (the first 2.5 seconds) no branch steers, and spd keeps its last value.
			inc += 2 * Time.deltaTime;
			if (inc > 5 && inc < 30)
			{
				spd = 0.4f;
				targetRot = Quaternion.LookRotation(tarL.transform.position - myT.position);
				myT.rotation = Quaternion.Slerp(myT.rotation, targetRot, Time.deltaTime * 0.5f);
			}
			if (inc >= 30 && inc <= 60)
			{
				spd = 0.4f;
				targetRot = Quaternion.LookRotation(tarR.transform.position - myT.position);
				myT.rotation = Quaternion.Slerp(myT.rotation, targetRot, Time.deltaTime * 0.5f);
			}
			if (inc > 60 && inc < 80)
			{
				spd = 0.2f;
				targetRot = Quaternion.LookRotation(tarD.transform.position - myT.position);
				// Toward tarD the head turns at half the rate and moves at half the speed of the
				// side legs.
				myT.rotation = Quaternion.Slerp(myT.rotation, targetRot, Time.deltaTime * 0.25f);
			}
			if (inc >= 80)
			{
				inc = 0;
				spd = 0.2f;
			}
		}
		// Scenes 1–2 need 3 dead heads and later scenes need 11.
		if ((scene <= 2 && noofDead >= 3) || (scene >= 3 && noofDead >= 11))
		{
			Instantiate(explode, myT.position, myT.rotation);
			GameObject cloneMark = (GameObject) (Instantiate(mark, transform.position, Quaternion.Euler(0, 90, 0)));
			cloneMark.transform.localScale = new Vector3(10, 10, 10);
			// Setting a large negative count makes the condition false until the object is
			// destroyed, so the win sequence runs only once.
			noofDead = -99999;
			GetComponent<AudioSource>().Play();
			Vector3 pos = transform.position;
			pos.y = 10;
			transform.position = pos;
			StartCoroutine_Auto(winFun());
		}
	}

	public virtual IEnumerator winFun()
	{
		controller.GetComponent<AudioSource>().volume = 2.5f;
		// Turning off the hero's collider keeps it from taking hits during the one-second wait
		// before winF.
		hero.GetComponent<SphereCollider>().enabled = false;
		yield return new WaitForSeconds(1);
		controller.SendMessage("winF");
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
