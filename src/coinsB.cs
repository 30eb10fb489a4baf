using UnityEngine;
using System.Collections;

/// <summary>
/// The shootingball coin. The "coins" template keeps this component disabled; fallB and
/// initialBallB enable it on each clone, which then homes on "dollarsTarget".
/// </summary>
[System.Serializable]
public class coinsB : MonoBehaviour
{
	public GameObject dollarTar;
	public bool gotoTar;
	public bool freefall;
	public GameObject points;
	private Transform myT;
	public GameObject coin2points;

	public void Start ()
	{
		dollarTar = GameObject.Find("dollarsTarget");
		freefall = true;
		points = GameObject.Find("pointsNo");
		myT = transform;
		// Coins start homing toward dollarsTarget after 0.5 s.
		Invoke("a", 0.5f);
	}

	public void a ()
	{
		gotoTar = true;
	}

	public void Update ()
	{
		// blst clears freefall while the coin is being tossed.
		if (freefall && gotoTar)
		{
			myT.LookAt(dollarTar.transform);
			myT.Translate(Vector3.forward * Time.deltaTime * 15);
		}
	}

	/// <summary>
	/// Tosses the coin on a temporary Rigidbody with its collider off; after 1 s the body is
	/// removed and homing resumes.
	/// </summary>
	public IEnumerator blst ()
	{
		yield return new WaitForEndOfFrame();
		freefall = false;
		GetComponent<SphereCollider>().enabled = false;
		gameObject.AddComponent(typeof(Rigidbody));
		GetComponent<Rigidbody>().velocity = new Vector3(Random.Range(-2, 3), Random.Range(4, 8), Random.Range(-2, 3));
		yield return new WaitForSeconds(0.5f);
		GetComponent<SphereCollider>().enabled = true;
		yield return new WaitForSeconds(0.5f);
		Destroy(GetComponent<Rigidbody>());
		freefall = true;
	}

	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "dollarsTarget")
		{
			GameObject dol = (GameObject)Instantiate(coin2points, myT.position, myT.rotation);
			Destroy(dol, 2);
			points.SendMessage("plus10");
			Destroy(gameObject);
		}
	}
}
