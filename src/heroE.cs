/*
 * Drives a runner character whose Boolean flags (walking, jumping, onFloor, canJump, falling)
 * together form its movement state. While walking, FixedUpdate pushes it forward at speed.
 * Keyboard and single-touch input turn it 90 degrees or launch a jump, and a downward raycast that
 * meets "earth" starts a fall. Start sets repeating timers that spawn lightning, coins and barrels
 * around a marker parented to the hero. Trigger contacts end the run: obstacles and "tan" reload
 * "freerun", while "ender" and "earth" report win or loss to the controller, cancel the timers and
 * destroy this component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class heroE : MonoBehaviour
{
	private Transform myT;
	private GameObject interScene;
	public int scene;
	public bool standing;
	public bool walking;
	public bool jumping;
	public bool jumpStanding;
	public bool falling;
	public bool climbing;
	public GameObject controller;
	/// <summary>
	/// Raycast result shared by Update and checkEarthIfWal; each overwrites it.
	/// </summary>
	private RaycastHit hit;
	/// <summary>
	/// Set once in Start from the hero's local down direction and never recomputed.
	/// </summary>
	private Vector3 fwd;
	private Vector3 rayPos;
	public bool canJump;
	public float speed;
	public int jumpSpeed;
	public bool stepping;
	public int charRot;
	public GameObject deadSnd;
	public bool onFloor;
	public bool knowningEarth;
	public GameObject lightningObj;
	public GameObject lightningPos;
	private GameObject posA;
	private GameObject posB;
	public GameObject lightningFallOnCam;
	public bool dead;
	public GameObject coinsP;
	public GameObject coins;
	public GameObject[] barrellObj;
	public GameObject particlePlant;
	private GameObject cam;
	public GameObject floatingObjHitSnd;
	public GameObject lightPointsSnd;
	public GameObject winSnd;
	public int tt;
	private bool stopMultiCol;
	private float xx;
	private float yy;
	private float zz;
	/// <summary>
	/// Filled from the collected pickup just before spray reads it.
	/// </summary>
	private Vector3 sprayPos;
	/// <summary>
	/// Set once a touch has produced a turn and cleared when the next touch begins.
	/// </summary>
	private bool swiped;
	public virtual void Start()
	{
		myT = this.transform;
		onFloor = true;
		walking = true;
		canJump = true;
		this.GetComponent<Animation>().Play("walk");
		stepping = false;
		speed = 8;
		jumpSpeed = 8;
		fwd = myT.TransformDirection(Vector3.down);
		posA = GameObject.Find("posA");
		posB = GameObject.Find("posB");
		controller = GameObject.Find("controller");
		interScene = GameObject.Find("interScene");
		scene = ((interSceneE)interScene.GetComponent(typeof(interSceneE))).scene;
		lightningFallOnCam = GameObject.Find("lightningFallOnCam");
		lightningFallOnCam.SetActive(false);
		cam = GameObject.Find("cam");
		lightningPos = GameObject.Find("lightningPos");
		// Parenting happens before posRand moves the hero, so the marker moves with it.
		lightningPos.transform.parent = myT;
		posRand();
		InvokeRepeating("litFun", 2, 3);
		tt++;
		InvokeRepeating("barrellFun", 3, 5);
		InvokeRepeating("litOnCamFun", 4, 5);
	}
	
	public virtual void posRand()
	{
		// The integer Range excludes 3, so each of the three start points has a one-in-three
		// chance.
		int c = Random.Range(0, 3);
		if (c == 0)
		{
			this.transform.position = new Vector3(26.5f, -27, 152);
		}
		if (c == 1)
		{
			this.transform.position = new Vector3(-46, -27, 294);
		}
		if (c == 2)
		{
			this.transform.position = new Vector3(23, -27.5f, 432);
		}
	}

	public virtual void FixedUpdate()
	{
		if (walking)
		{
			// Overwriting velocity every step also replaces its vertical part; when walking is
			// off, the jump velocity set by UU is left to physics.
			this.GetComponent<Rigidbody>().velocity = myT.forward * speed;
		}
	}

	/// <summary>
	/// Update clears walking when it starts this, so the hero coasts for one second. If earth is
	/// still within 15 units below, the fall begins and jumping and turning are locked; otherwise
	/// walking resumes.
	/// </summary>
	public virtual IEnumerator checkEarthIfWal()
	{
		yield return new WaitForSeconds(1);
		if (Physics.Raycast(rayPos, fwd, out hit, 15))
		{
			if (hit.collider.gameObject.name == "earth")
			{
				fall2dead();
				onFloor = false;
				canJump = false;
			}
			else
			{
				walking = true;
			}
		}
		else
		{
			walking = true;
		}
	}

	public virtual void Update()
	{
		androidF();
		// The ray starts one unit above the hero's position, refreshed each frame before the
		// raycast below uses it.
		rayPos = new Vector3(myT.position.x, myT.position.y + 1, myT.position.z);
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			LL(); 
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			RR();
		}
		if (Input.GetKeyDown(KeyCode.UpArrow))
		{
			UU();
		}
		if (walking)
		{
			if (Physics.Raycast(rayPos, fwd, out hit, 15))
			{
				if (hit.collider.gameObject.name == "earth")
				{
					StartCoroutine(checkEarthIfWal());
					// Clearing walking keeps later frames from starting more checks during the
					// one-second wait.
					walking = false;
				}
			}
		}
		if (jumping)
		{
			// With onFloor false, LL and RR do nothing in mid-air until jumpStandEnd restores it.
			onFloor = false;
		}
	}

	public virtual void UU()
	{
		if (falling == false)
		{
			if (canJump)
			{
				jumping = true;
				walking = false;
				// canJump stays off until jumpStandEnd, so repeated input during a jump is
				// ignored.
				canJump = false;
				this.GetComponent<Animation>().Play("jump");
				// Velocity is in local space, so with speed 8 the hero gets 8 up and 12.8 forward;
				// during slow the forward part drops to about 4.27.
				this.GetComponent<Rigidbody>().velocity = myT.TransformDirection(new Vector3(0, jumpSpeed, speed * 1.6f));
			}
		}
	}

	public virtual void litFun()
	{
		Object.Instantiate(lightningObj, lightningPos.transform.position, myT.rotation);
		tt++;
	}

	public virtual IEnumerator litOnCamFun()
	{
		// Range(0, 2) yields 0 or 1, so the overlay shows half the time.
		int rdm1 = Random.Range(0, 2);
		if (rdm1 == 1)
		{
			lightningFallOnCam.SetActive(true);
			yield return new WaitForSeconds(0.5f);
			lightningFallOnCam.SetActive(false);
		}
	}

	public virtual void barrellFun()
	{
		Vector3 litPos = lightningPos.transform.position;
		// Coins take the marker's x and z at a fixed height of -25.2.
		Object.Instantiate(coinsP, new Vector3(litPos.x, -25.2f, litPos.z), myT.rotation);
		tt++;
		// c runs 0 to 8: values 0–3 spawn at posA (4/9), 4–7 at posB (4/9), and 8 at the marker
		// (1/9).
		int c = Random.Range(0, 9);
		if (c < 4)
		{
			Object.Instantiate(barrellObj[Random.Range(0, barrellObj.Length)], posA.transform.position, myT.rotation);
		}
		if (c > 3 && c < 8)
		{
			Object.Instantiate(barrellObj[Random.Range(0, barrellObj.Length)], posB.transform.position, myT.rotation);
		}
		if (c == 8)
		{
			Object.Instantiate(barrellObj[Random.Range(0, barrellObj.Length)], lightningPos.transform.position, myT.rotation);
		}
	}

	public virtual void LL()
	{
		if (onFloor)
		{
			StartCoroutine(slow());
			// Only yaw changes; the turn is always a quarter turn.
			float y = myT.localEulerAngles.y - 90;
			Vector3 localEulerAngles = myT.localEulerAngles;
			localEulerAngles.y = y;

			myT.localEulerAngles = localEulerAngles;
		}
	}

	public virtual void RR()
	{
		if (onFloor)
		{
			StartCoroutine(slow());
			float y = myT.localEulerAngles.y + 90;
			Vector3 localEulerAngles = myT.localEulerAngles;
			localEulerAngles.y = y;

			myT.localEulerAngles = localEulerAngles;
		}
	}

	/// <summary>
	/// Each call divides and later restores by its own factor of 3, so overlapping turns stack: 8
	/// becomes about 2.67, then 0.89, and returns to 8 once both finish.
	/// </summary>
	public virtual IEnumerator slow()
	{
		speed /= 3;
		yield return new WaitForSeconds(0.6f);
		speed *= 3;
	}

	public virtual void fall2dead()
	{
		// Only starts the visual fall and camera close-up; the loss itself comes from the "earth"
		// trigger.
		this.GetComponent<Animation>().Play("jump");
		((SmoothFollowE)cam.GetComponent(typeof(SmoothFollowE))).getClose = true;
	}

	public virtual IEnumerator hit2dead()
	{
		this.GetComponent<Animation>().Play("headDown");
		((SmoothFollowE)cam.GetComponent(typeof(SmoothFollowE))).enabled = false;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("freerun");
	}

	public virtual void jumpStart()
	{
	}

	public virtual void jumpEnd()
	{
	}

	/// <summary>
	/// Returning IEnumerator lets Unity run this as a coroutine, so the earth branch can wait. The
	/// name checks are independent; spawned objects carry Instantiate's "(Clone)" suffix.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "tan")
		{
			StartCoroutine(hit2dead());
		}
		if (other.gameObject.name == "lightPoints(Clone)")
		{
			// The coins spray around this pickup.
			sprayPos = other.transform.localPosition;
			spray();
			Object.Instantiate(lightPointsSnd, myT.position, myT.rotation);
		}
		if (other.gameObject.name == "out3plank")
		{
			Object.Instantiate(particlePlant, myT.position, myT.rotation);
		}
		if ((other.gameObject.name == "barrell1(Clone)" || other.gameObject.name == "barrell2(Clone)" || other.gameObject.name == "fence1(Clone)") || other.gameObject.name == "ladder(Clone)")
		{
			Object.Instantiate(floatingObjHitSnd, myT.position, myT.rotation);
			// Clearing walking stops FixedUpdate from driving the body while hit2dead waits to
			// reload.
			walking = false;
			jumping = false;
			jumpStanding = false;
			falling = false;
			climbing = false;
			StartCoroutine(hit2dead());
		}
		if ((other.gameObject.name == "out1(Clone)" || other.gameObject.name == "out2(Clone)" || other.gameObject.name == "out3(Clone)") || other.gameObject.name == "out4(Clone)")
		{
			// walking, onFloor and canJump stay off here until jumpStandEnd sets them again.
			jumpStanding = true;
			falling = false;
			jumping = false;
			this.GetComponent<Animation>().Play("jumpStand");
		}
		// Destroy(this) removes only this component; the GameObject and its other components
		// remain.
		if (other.gameObject.name == "ender" && this.transform.gameObject.name == "hero")
		{
			this.GetComponent<Rigidbody>().isKinematic = true;
			Object.Instantiate(winSnd, myT.position, myT.rotation);
			controller.SendMessage("winFF");
			speed = 0;
			CancelInvoke("litFun");
			CancelInvoke("barrellFun");
			CancelInvoke("litOnCamFun");
			Destroy(this);
		}
		if (other.gameObject.name == "earth")
		{
			this.GetComponent<Animation>().Play("headDown");
			((SmoothFollowE)cam.GetComponent(typeof(SmoothFollowE))).enabled = false;
			// The wait lets the headDown animation play before physics freezes and the loss is
			// reported.
			yield return new WaitForSeconds(1);
			this.GetComponent<Rigidbody>().isKinematic = true;
			Object.Instantiate(deadSnd, myT.position, myT.rotation);
			controller.SendMessage("loseF");
			speed = 0;
			CancelInvoke("litFun");
			CancelInvoke("barrellFun");
			CancelInvoke("litOnCamFun");
			Destroy(this);
		}
	}

	public virtual void jumpStandEnd()
	{
		jumpStanding = false;
		onFloor = true;
		walking = true;
		canJump = true;
		this.GetComponent<Animation>().Play("walk");
	}

	public virtual void spray()
	{
		for (int c = 0; c < 5; c++)
		{
			// Offsets from sprayPos are used as world coordinates: x from -1 to +3, y from +1 to
			// +2, z from +7 to +9.
			xx = Random.Range(sprayPos.x - 1, sprayPos.x + 3);
			yy = Random.Range(sprayPos.y + 1, sprayPos.y + 2);
			zz = Random.Range(sprayPos.z + 7, sprayPos.z + 9);
			GameObject instance = (GameObject)Object.Instantiate(coins, new Vector3(xx, yy, zz), transform.rotation);
			// Parenting makes the coins travel with the hero.
			instance.transform.parent = this.transform;
			instance.gameObject.SendMessage("blst");
		}
	}

	/// <summary>
	/// With one touch, a horizontal drag turns once per touch; vertical drag above 5 pixels jumps.
	/// </summary>
	public virtual void androidF()
	{
		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				swiped = false;
			}
			if (Input.GetTouch(0).deltaPosition.x > 0 && !swiped)
			{
				RR();
				swiped = true;
			}
			if (Input.GetTouch(0).deltaPosition.x < 0 && !swiped)
			{
				LL();
				swiped = true;
			}
			// Unlike turning, this is not limited by swiped, but canJump stops a held upward drag
			// from jumping again.
			if (Input.GetTouch(0).deltaPosition.y > 5)
			{
				UU();
			}
		}
	}

	/// <summary>
	/// Awake runs before Start, so these speeds already apply to the first "walk" play; every named
	/// clip must exist on the Animation component.
	/// </summary>
	public virtual void Awake()
	{
		this.GetComponent<Animation>()["stand"].speed = 0.2f;
		this.GetComponent<Animation>()["walk"].speed = 0.8f;
		this.GetComponent<Animation>()["walkStand"].speed = 0.5f;
		this.GetComponent<Animation>()["jump"].speed = 0.5f;
		this.GetComponent<Animation>()["jumpStand"].speed = 0.3f;
		this.GetComponent<Animation>()["climb"].speed = 0.5f;
		this.GetComponent<Animation>()["headDown"].speed = 0.5f;
	}
}
