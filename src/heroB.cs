/*
 * Handles the player's input for shooting: a click on "bgTrig" fires the loaded ball toward the
 * click point and blocks further shots. A click on "basket" or the left arrow plays a sound and
 * messages "beforeBall". Counts of nested and fallen birds are also added up here, and the eraser
 * is set off when they reach three.
 */
using UnityEngine;

[System.Serializable]
public class heroB : MonoBehaviour
{
	public GameObject controller;
	private Transform myT;
	public RaycastHit hit;
	public Ray ray;
	private Vector3 fwd;
	private Vector3 targetPoint;
	public GameObject initialBall;
	public GameObject gui;
	public GameObject can;
	public GameObject ballsP;
	public bool canPress;
	public int fallenBirds;
	public GameObject initialBallSnd;
	public GameObject beforeBallSnd;
	public int nestedBirds;


	public void Start ()
	{
		
		controller = GameObject.Find ("controller");
		ballsP = GameObject.Find ("ballsP");
		myT = transform;
		gui = GameObject.Find ("gui");



	}
	
	public void check4remaingBirds()
	{
		// Fires only when the sum is exactly 3, so a call that takes the total past 3 does
		// nothing.
		if((nestedBirds+fallenBirds)==3)
		{
			GameObject eraser=GameObject.Find ("eraser");
			((eraserB)eraser.GetComponent(typeof(eraserB))).trig=true;
		}
	}

	public void fallenBirdsF()
	{
		fallenBirds+=1;
		check4remaingBirds();
	}

	public void reachedBirdsF()
	{
		nestedBirds+=1;
		check4remaingBirds();
	}

	public void Update ()
	{
		// Read each frame, so a one-frame click counts; like a physics step, nothing is read while paused.
		if (Time.timeScale == 0) return;
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
if((Input.GetMouseButtonDown(0))&&(canPress))
		{
			// Only the first 512 units are searched, on any layer.
			if((Physics.Raycast(ray, out hit, 512))&&(hit.transform.name=="bgTrig"))
			{
				targetPoint = hit.point;
				initialBall.transform.LookAt(targetPoint); 
				// Speed is fixed at 20 units per second along the ball's new facing.
				initialBall.GetComponent<Rigidbody>().velocity=initialBall.transform.forward*20;
				initialBall.GetComponent<Collider>().isTrigger=false;
				((initialBallB)initialBall.GetComponent(typeof(initialBallB))).shooted=true;
				// Stays false until other code sets it again, so repeated clicks in flight fire
				// nothing.
				canPress=false;		
				can.transform.LookAt(hit.point);
				can.GetComponent<Animation>().Play("atk");
				///sound
				GameObject snd=Instantiate(initialBallSnd, transform.position, transform.rotation);
				Destroy(snd, 3);
			}
			// Mask 262144 is 1 << 18, so only layer 18 is tested, with no distance limit.
			if((Physics.Raycast(ray, out hit, Mathf.Infinity, 262144))&&(hit.transform.name=="basket"))
			{
				beforeBallF();
			}
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			beforeBallF();
		}
	}

	public void beforeBallF()
	{
		GameObject snd=Instantiate(beforeBallSnd, transform.position, transform.rotation);
		Destroy(snd, 3);
		GameObject before=GameObject.Find ("beforeBall");
		before.SendMessage("hideInitBefore");
	}
}
