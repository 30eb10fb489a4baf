/*
 * Keeps a visible wheel mesh in step with its WheelCollider. Each frame it reads kmph from hero's
 * heroR when present and tracks arrow-key state. It places wheelTransform at the ground contact or
 * at full suspension drop, spins it by the collider's rpm, and turns it to the steer angle on
 * steered wheels. Separate helpers set brake torque and forward friction.
 */
using UnityEngine;



[System.Serializable]
public class wheelR : MonoBehaviour {


	public float speedFactor;
	public WheelCollider wheelCollider ;
	public float mySidewayFriction ;
	public float myForwardFriction ;
	public float slipSidewayFriction ;
	public float slipForwardFriction ;
	public GameObject car ;
	public bool steerObj ;
	public Transform wheelTransform ;
	public float lowSteerAng = 30;
	public float highSteerAng = 5;
	public GameObject hero ;
	public bool wrong ;
	bool goFront;
	bool goBack;
	bool goRight;
	bool goLeft;
	public float kmph ;
 	public float currentSpeed ;
 	public float maxBrakeTorque ;
  	public int torque ;
  	public Transform myT ;
 	public bool breaks ;
 	public bool frt ;
	// Use this for initialization

	
	
	public void  Start (){
	
		wheelCollider = gameObject.GetComponent<WheelCollider>();
		hero = GameObject.Find ("hero");
		torque = 75;
		maxBrakeTorque = 800;
		myT = transform ;
		}
	
	// Update is called once per frame


	public void Update () {
		
		// heroR is gone once the race is finished; the wheels still turn.
		if (hero.GetComponent<heroR>() != null)
		kmph = hero.GetComponent<heroR>().kmph;
	
	
	
		// The flags change only on key-down and key-up events, so they stay set on the frames
		// between.
		if(Input.GetKeyDown(KeyCode.UpArrow))
			goFront = true;
		if(Input.GetKeyUp(KeyCode.UpArrow))
			goFront = false;
		if(Input.GetKeyDown(KeyCode.DownArrow))
			goBack = true;
		
		if(Input.GetKeyUp(KeyCode.DownArrow))
			goBack = false;
		
		if(Input.GetKeyDown(KeyCode.LeftArrow))
			goLeft = true;
		if(Input.GetKeyUp(KeyCode.LeftArrow))
			goLeft = false;
		if(Input.GetKeyDown(KeyCode.RightArrow))
			goRight = true;
		if(Input.GetKeyUp(KeyCode.RightArrow))
			goRight = false;
	
	
	
	
	
	
	
	RaycastHit hit = new RaycastHit ();
	
	Vector3 wheelPos = new Vector3 ();
	
	// The ray reaches the farthest the tire can hang below the hub, e.g. radius 0.4 plus
	// suspension 0.2 gives 0.6. On a miss, the wheel drops by the full suspension distance.
	if(Physics.Raycast(myT.position, -myT.up, out hit, (wheelCollider.radius + wheelCollider.suspensionDistance)))
	{
	
		// The hub sits one radius above the hit point so the tire rests on the surface.
		wheelPos = hit.point + myT.up * (wheelCollider.radius);
	}
	else
		wheelPos = myT.position - myT.up * (wheelCollider.suspensionDistance);
	
		wheelTransform.position = wheelPos ;
		// rpm/60 is revolutions per second and times 360 gives degrees per second; 120 rpm is
		// 720°/s, about 12° per frame at 60 fps.
		wheelTransform.Rotate(((wheelCollider.rpm / 60) * 360) * Time.deltaTime,0,0);
	
		// Only wheels with steerObj set are steered.
		if(steerObj)
		{
	
			// The steer angle is offset by the mesh's current local z before it goes into y.
			var steer = (wheelCollider.steerAngle-wheelTransform.localEulerAngles.z);
			var angles = wheelTransform.localEulerAngles;
			angles.y = steer ;
			wheelTransform.localEulerAngles = angles ;
	}
	
}
	
	public void  FixedUpdate (){
	
	}
	
	public void  Decellaration (){
	
		// Applies 250 brake torque while there is no Vertical input and releases it otherwise.
		if(!Input.GetButton("Vertical"))
			wheelCollider.brakeTorque = 250;
		else wheelCollider.brakeTorque = 0;
	
	}
	
	public void  breaking (){
	
		// GetKeyDown is true only on the press frame, so stiffness 55 and zero motor torque are
		// set then, and any later call sets stiffness back to 0.5.
		if(Input.GetKeyDown("space")){
			// WheelFrictionCurve is a struct, so it is copied, changed and assigned back.
			var friction = wheelCollider.forwardFriction;
			friction.stiffness = 55 ;
			wheelCollider.forwardFriction = friction;
			wheelCollider.motorTorque = 0;
		}
		else{
			var friction = wheelCollider.forwardFriction;
			friction.stiffness = 0.5f ;
			wheelCollider.forwardFriction = friction;
	
		}
	
	
	}
	
	
	
	
	
	
	
}
