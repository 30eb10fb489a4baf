/*
 * Spawns level content as children of the container object on repeating timers. Start reads the
 * scene number from interScene, sets freq lower for higher scenes and starts the turret, health
 * and health-bomb timers; gameLength25, 50, 75 and 100 add more spawners depending on the scene,
 * and headFun stops the ground spawners and places a head. Every spawner places its prefab at
 * newPos or newPosPlanes, and only newPosF refreshes these. Until headFun starts newPosF on its
 * own timer, only the turret calls refresh them, and every other spawner reuses the last point
 * they picked.
 */
using System;

using UnityEngine;
using Boo.Lang;
using System.Collections;

[Serializable]
public class distributerW : MonoBehaviour
{
	private GameObject hero ;
	private GameObject interScene ;
	public int scene ;
	public GameObject turretA ;
	public GameObject turretB ;
	public GameObject tank ;
	public GameObject well ;
	public GameObject @base ;
	public GameObject head ;
	public GameObject plane ;
	
	public GameObject healthBomb ;
	
	public GameObject heroGuard ;
	
	private GameObject cam ;
	
	public GameObject healthPlus ;
	public GameObject container ;
	public int freq ;
	public GameObject planePattern3 ;
	public GameObject planePattern5 ;
	
	private float xx ;
	private float yy ;
	private float zz ;
	public Vector3 newPos ;
	public float turretdist ;
	private float xxx ;
	private float yyy ;
	private float zzz ;
	public Vector3 newPosPlanes ;
	public int tt ;
	
	
	public virtual void  Start()
	{
		cam = GameObject.Find("cam");
		hero = GameObject.Find("hero");
		turretdist = 0.5f;
		container = GameObject.Find("container");
		
		interScene = GameObject.Find("interScene");
		scene = ((interSceneW)interScene.GetComponent(typeof(interSceneW))).scene;
		// freq is the bar a roll of 0 to 8 must beat: scene 1 gives 5, so 3 of 9 rolls spawn;
		// scene 4 and above give 2, so 6 of 9. A scene below 1 sets neither freq nor the turretA
		// timer.
		if (scene == 1)
		{
			freq = 5;
			InvokeRepeating("turretAfun", (float) 1, (float) 1);
		}
		if (scene == 2)
		{
			freq = 4;
			InvokeRepeating("turretAfun", (float) 1, (float) 1);
		}
		if (scene == 3)
		{
			freq = 3;
			InvokeRepeating("turretAfun", (float) 1, (float) 1);
		}
		if (scene >= 4)
		{
			freq = 2;
			InvokeRepeating("turretAfun", (float) 1, (float) 1);
		}
		// health tries every 12 seconds from second 5 and healthBombFun every 5 seconds from
		// second 1, both at newPos as last set.
		InvokeRepeating("health", (float) 5, (float) 12);
		InvokeRepeating("healthBombFun", (float) 1, (float) 5);
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  newPosF()
	{
		// Ground spawns land 2.5 to 4 units ahead of the hero on z and within 2.5 of the centre on
		// x; plane spawns land 3 units ahead of the camera on z.
		xx = UnityEngine.Random.Range(- 2.5f, 2.5f);
		yy = - 0.15f;
		zz = UnityEngine.Random.Range(hero.transform.position.z + 2.5f, hero.transform.position.z + 4);
		newPos = new Vector3(xx, yy, zz);
		xxx = UnityEngine.Random.Range(- 2.5f, 2.5f);
		yyy = - 0.15f;
		zzz = cam.transform.position.z + 3;
		newPosPlanes = new Vector3(xxx, yyy, zzz);
	}
	
	public virtual void  healthBombFun()
	{
		// Range(0, 9) yields 0 to 8, so each call has a 1 in 9 chance.
		if (UnityEngine.Random.Range(0, 9) == 8)
		{
			GameObject go = (GameObject) UnityEngine.Object.Instantiate(healthBomb, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
			go.transform.parent = container.transform;
		}
	}
	
	public virtual void  heroGuardFun()
	{
		if (UnityEngine.Random.Range(0, 9) == 8)
			UnityEngine.Object.Instantiate(heroGuard, newPos, transform.rotation);
	}
	
	public virtual void  gameLength25()
	{
		// InvokeRepeating does not replace a running timer of the same name, so for scene 2 and up
		// healthBombFun then runs on both its 5- and its 8-second schedule.
		InvokeRepeating("baseFun", (float) 1, (float) 2);
		if (scene == 4)
			InvokeRepeating("tanksFun", (float) 1, (float) 3);
		if (scene >= 2)
			InvokeRepeating("healthBombFun", (float) 1, (float) 8);
		if (scene >= 3)
			InvokeRepeating("heroGuardFun", (float) 1, (float) 12);
		InvokeRepeating("planesFun", (float) 1, (float) 4);
	}
	
	public virtual void  gameLength50()
	{
		InvokeRepeating("turretBfun", (float) 1, (float) 2);
		// In scenes 1 to 3 tanks now try every second; wells join in scenes 3 and 4, planes every
		// second in scene 4.
		if (scene <= 3)
			InvokeRepeating("tanksFun", (float) 1, (float) 1);
		if (scene == 3 || scene == 4)
			InvokeRepeating("wellFun", (float) 1, (float) 1);
		if (scene == 4)
			InvokeRepeating("planesFun", (float) 1, (float) 1);
	}
	
	public virtual void  gameLength75()
	{
		if (scene == 1 || scene == 2)
			InvokeRepeating("wellFun", (float) 1, (float) 1);
		if (scene == 3)
			InvokeRepeating("planesFun", (float) 1, (float) 1);
		headFun();
	}
	
	public virtual void  gameLength100()
	{
		headFun();
	}
	
	public virtual void  turretAfun()
	{
		newPosF();
		// A turret appears only when the roll beats freq and no collider lies within turretdist,
		// 0.5, of the chosen point.
		if (UnityEngine.Random.Range(0, 9) > freq)
		{
			Collider[] hitColliders = (Collider[]) Physics.OverlapSphere(newPos, turretdist);
			if (hitColliders.Length == 0)
			{
				GameObject go = (GameObject) UnityEngine.Object.Instantiate(turretA, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
				go.transform.parent = container.transform;
			}
		}
	}
	
	public virtual void  turretBfun()
	{
		newPosF();
		if (UnityEngine.Random.Range(0, 9) > freq)
		{
			Collider[] hitColliders = (Collider[]) Physics.OverlapSphere(newPos, turretdist);
			if (hitColliders.Length == 0)
			{
				GameObject go = (GameObject) UnityEngine.Object.Instantiate(turretB, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
				go.transform.parent = container.transform;
			}
		}
	}
	
	public virtual void  wellFun()
	{
		// wellFun picks no new point; it uses newPos as the last newPosF call left it.
		if (UnityEngine.Random.Range(0, 9) > freq)
		{
			Collider[] hitColliders = (Collider[]) Physics.OverlapSphere(newPos, turretdist);
			if (hitColliders.Length == 0)
			{
				GameObject go = (GameObject) UnityEngine.Object.Instantiate(well, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
				go.transform.parent = container.transform;
			}
		}
	}
	
	public virtual void  tanksFun()
	{
		// Tanks have no overlap check; only the freq roll gates them.
		if (UnityEngine.Random.Range(0, 9) > freq)
		{
			GameObject go = (GameObject) UnityEngine.Object.Instantiate(tank, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
			go.transform.parent = container.transform;
		}
	}
	
	public virtual void  baseFun()
	{
		
		// A 1 in 9 chance; the new base is then lowered to y = -0.1.
		if (UnityEngine.Random.Range(0, 9) == 3)
		{
			GameObject go = (GameObject) UnityEngine.Object.Instantiate(@base, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
			go.transform.parent = container.transform;
			Vector3 tempVar = go.transform.position;
			tempVar.y = - 0.1f;
			go.transform.position = tempVar;
		}
	}
	
	public virtual void  health()
	{
		// Range(0, 5) yields 0 to 4, so each call has a 1 in 5 chance.
		if (UnityEngine.Random.Range(0, 5) == 2)
		{
			GameObject go = (GameObject) UnityEngine.Object.Instantiate(healthPlus, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
			go.transform.parent = container.transform;
		}
	}
	
	/// <summary>
	/// Stops the ground spawns only. Planes, health bombs, guards and health pickups keep coming,
	/// at points newPosF still moves with the hero every second. Each call spawns another head.
	/// </summary>
	public virtual void  headFun()
	{
		CancelInvoke("turretAfun");
		CancelInvoke("turretBfun");
		CancelInvoke("wellFun");
		CancelInvoke("tanksFun");
		CancelInvoke("baseFun");
		InvokeRepeating("newPosF", (float) 1, (float) 1);
		
		
		GameObject go = (GameObject) UnityEngine.Object.Instantiate(head, newPos, Quaternion.Euler((float) 0, (float) 0, (float) 0));
		go.transform.parent = container.transform;
	}
	
	public virtual void  cancelAllF()
	{
		// Stops the enemy and bomb spawners by name; the health timer and any newPosF timer keep
		// running.
		CancelInvoke("turretAfun");
		CancelInvoke("turretBfun");
		CancelInvoke("wellFun");
		CancelInvoke("tanksFun");
		CancelInvoke("baseFun");
		CancelInvoke("planesFun");
		CancelInvoke("healthBombFun");
		CancelInvoke("heroGuardFun");
	}
	
	public virtual void  planesFun()
	{
		// Only a roll of 4 passes, so 1 in 5 calls spawn a plane.
		if (UnityEngine.Random.Range(0, 5) > 3)
		{
			GameObject go = (GameObject) UnityEngine.Object.Instantiate(plane, newPosPlanes, Quaternion.Euler((float) 0, (float) 0, (float) 0));
			go.transform.parent = container.transform;
		
			//pattern trigered only by plane
		
			if (scene == 3 && UnityEngine.Random.Range(0, 4) == 2)
				StartCoroutine(pattern3());
			// In scene 3 a pattern3 follows with a 1 in 4 chance; in scene 4 and above pattern5
			// follows with a 1 in 3 chance.
			if (scene >= 4 && UnityEngine.Random.Range(0, 3) == 2)
				StartCoroutine(pattern5());
		}
	}
	
	public virtual IEnumerator pattern3()
	{
		// After the one-second wait the pattern spawns at newPosPlanes as it is then, which a
		// newPosF call during the wait can have moved.
		yield return new WaitForSeconds((float) 1);
		GameObject go = (GameObject) UnityEngine.Object.Instantiate(planePattern3, newPosPlanes, Quaternion.Euler((float) 0, (float) 0, (float) 0));
		go.transform.parent = container.transform;
	}
	
	public virtual IEnumerator pattern5()
	{
		yield return new WaitForSeconds((float) 1);
		GameObject go = (GameObject) UnityEngine.Object.Instantiate(planePattern5, newPosPlanes, Quaternion.Euler((float) 0, (float) 0, (float) 0));
		go.transform.parent = container.transform;
	}

	public virtual void  Main()
	{
	}
}
