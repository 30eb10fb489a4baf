/*
 * Spawns trees, coins, rocks and snowballs around two reference objects. Start finds prefPnt, and
 * invokesF must run after that because its timers read prefPnt. Trees, coins and rocks appear 3500
 * units up, are parented under container and destroyed after a fixed lifetime. Snowballs are
 * placed around snowBallTar and are neither parented nor destroyed here.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class distributerI : MonoBehaviour
{
	public GameObject container;

	[NonSerialized]
	private GameObject prefPnt;

	[NonSerialized]
	private Transform prefPntT;

	private int s;

	private int inc;

	private GameObject bench;

	public GameObject tree;

	public GameObject coins;

	public GameObject rocksMy;

	public GameObject snowBall;

	public GameObject snowBallTar;

	public virtual void Start()
	{
		prefPnt = GameObject.Find("prefPnt");
		prefPntT = prefPnt.transform;
	}

	public virtual void invokesF()
	{
		// Trees spawn every second from the start, coins every 2 s after 1 s, snowballs every 12 s
		// and rocks every 0.8 s after 2 s.
		InvokeRepeating("trees1F", 0f, 1f);
		InvokeRepeating("coinsF", 1f, 2f);
		InvokeRepeating("snowBallF", 12f, 12f);
		InvokeRepeating("rrF", 2f, 0.8f);
	}

	public virtual void snowBallF()
	{
		inc = 1;
		// The integer Range gives 0 to 3, so 3 − start balls spawn; a start of 1 gives two balls,
		// 1 and 21 units above the target, and a start of 3 gives none.
		for (int i = UnityEngine.Random.Range(0, 4); i < 3; i++)
		{
			float x = UnityEngine.Random.Range(snowBallTar.transform.position.x - 8f, snowBallTar.transform.position.x + 8f);
			float y = snowBallTar.transform.position.y + (float)inc;
			float z = snowBallTar.transform.position.z - 7f;
			Vector3 targetPos = snowBallTar.transform.position;
			// Each ball lands within 8 units of the target on x and 7 on z.
			Vector3 position = new Vector3(x, y, UnityEngine.Random.Range(z, targetPos.z + 7f));
			GameObject ball = (GameObject)UnityEngine.Object.Instantiate(snowBall, position, snowBallTar.transform.rotation);
			float scale = UnityEngine.Random.Range(1.5f, 2.5f);
			ball.transform.localScale = new Vector3(scale, scale, scale);
			inc += 20;
		}
	}

	public virtual void rrF()
	{
		// Rocks spread 30 units either way on x and z, scale from 0.18 to 0.25, and last 8
		// seconds.
		float x = UnityEngine.Random.Range(prefPnt.transform.position.x - 30f, prefPnt.transform.position.x + 30f);
		float z = UnityEngine.Random.Range(prefPnt.transform.position.z - 30f, prefPnt.transform.position.z + 30f);
		float scale = UnityEngine.Random.Range(0.18f, 0.25f);
		GameObject rock = (GameObject)UnityEngine.Object.Instantiate(rocksMy, new Vector3(x, 3500f, z), Quaternion.identity);
		rock.transform.localScale = new Vector3(scale, scale, scale);
		rock.transform.parent = container.transform;
		UnityEngine.Object.Destroy(rock, 8f);
	}

	public virtual void trees1F()
	{
		// Trees vary 8 units on x but keep prefPnt's z.
		float x = UnityEngine.Random.Range(prefPntT.position.x - 8f, prefPntT.position.x + 8f);
		float y = 3500f;
		Vector3 position = prefPntT.position;
		Vector3 spawnPos = new Vector3(x, y, position.z);
		GameObject treeObj = (GameObject)UnityEngine.Object.Instantiate(tree, spawnPos, Quaternion.identity);
		treeObj.transform.parent = container.transform;
		UnityEngine.Object.Destroy(treeObj, 7f);
	}

	public virtual void coinsF()
	{
		// Coins vary only 4 units on x and take this object's rotation.
		float x = UnityEngine.Random.Range(prefPntT.position.x - 4f, prefPntT.position.x + 4f);
		float y = 3500f;
		Vector3 position = prefPntT.position;
		Vector3 spawnPos = new Vector3(x, y, position.z);
		GameObject coin = (GameObject)UnityEngine.Object.Instantiate(coins, spawnPos, transform.rotation);
		coin.transform.parent = container.transform;
		UnityEngine.Object.Destroy(coin, 7f);
	}

	public virtual void Main()
	{
	}
}
