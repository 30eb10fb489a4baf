using UnityEngine;

/// <summary>
/// Hero craft: flies along +z once the ground targets are placed, fires missileHero toward the
/// pointer once play starts, and calls for jets and airliners as it flies.
/// </summary>
[System.Serializable]
public class heroT : MonoBehaviour
{
	private Transform myT;
	public GameObject controller;
	public GameObject missileHero;
	public float spd = 10;
	public bool loaded;
	public bool canShoot;

	// DistrubuterT methods, one picked at random on each planes call.
	private string[] planesF = {"jetInstan", "jetInstanMulti", "airbusInstan", "airbusInstanMulti"};

	public virtual void Start ()
	{
		myT = transform;
		// DistrubuterT sits on "controller" with controllerT.
		controller = GameObject.Find("controller");
		InvokeRepeating("planes", 5, 5);
	}

	public virtual void canShootF ()
	{
		canShoot = true;
	}

	public virtual void planes ()
	{
		if (loaded)
		{
			controller.SendMessage(planesF[Random.Range(0, 4)]);
		}
	}

	public virtual void Update ()
	{
		if (loaded)
		{
			myT.position = myT.position + Vector3.forward * spd * Time.deltaTime;
		}

		// The missile leaves the hero toward what lies under the pointer and flies for 2 s.
		if (canShoot && Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			Vector3 dir = ((Physics.Raycast(ray, out hit) ? hit.point : ray.GetPoint(100)) - myT.position).normalized;
			GameObject missile = (GameObject)Instantiate(missileHero, myT.position, Quaternion.LookRotation(dir));
			missile.GetComponent<Rigidbody>().velocity = dir * 150;
			Destroy(missile, 2);
		}
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if (!canShoot)
		{
			return;
		}
		// Any enemy missile or bullet ends the run; the level's active end object wins it.
		if (other.GetComponent<tankMissileT>() != null || other.GetComponent<enamyMissileT>() != null || other.GetComponent<bulletEnemyT>() != null)
		{
			stopF();
			controller.SendMessage("loseF");
		}
		if (System.Array.IndexOf(controller.GetComponent<DistrubuterT>().endObjs, other.gameObject) >= 0)
		{
			stopF();
			controller.SendMessage("winF");
		}
	}

	public virtual void stopF ()
	{
		loaded = false;
		canShoot = false;
		CancelInvoke("planes");
	}
}
