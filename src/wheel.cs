/*
 * Runs a prize wheel. tor spins the aew rigidbody, and FixedUpdate tracks its angular speed. Once
 * the wheel stops, giveLuck reads the slot last entered by this object's trigger and sends the
 * matching reward message to currentUser. showLuck then grows the wheel group and the matching
 * number before des removes the wheel and notifies userData. The spin-again slot instead
 * re-enables the button. aa resets the state on start and on every level load.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wheel : MonoBehaviour {

	public GameObject aew;
	
	public float spd;
	
	private Vector3 vel;
	
	public GameObject currentLuck;
	
	public RectTransform currentLuckNo;
	
	public GameObject currentLucCanvas;

	public bool canCal;
	
	public bool canGive;
		
	public float a;
	
	public float b;
	
	public GameObject btn;
	
	public GameObject currentUser;
	
	public GameObject wheelGrp;
	
	public bool wheelGrpScale;	

	public RectTransform zero;

	public RectTransform ss100;

	public RectTransform ss200;

	public RectTransform ss500;
	
	public RectTransform ss1000;

	public RectTransform ss2000;

	public RectTransform ss10000;	
	
	public float spd1; 
	
	public bool spinned;
	
	public GameObject wheelTicketsSnd;

	
	public virtual void Start (){	
		
		this.aa ();		
		
	}
	
	public virtual void OnLevelWasLoaded (){
		
		this.aa ();
		
	}
	
	public virtual void aa () {
		
		spd = 0.1f;
		
		canCal = true;
		
		a = 200;
		
		b = 300;		
		
		currentUser = GameObject.Find ("currentUser");
	}
	
	public virtual void FixedUpdate () {
		
		if (canCal) {
			
		vel = aew.GetComponent<Rigidbody>().angularVelocity;
		
		spd = vel.magnitude;
		
		}
		
		// spd must be exactly 0, meaning the rigidbody reports no angular velocity. Clearing
		// canGive makes giveLuck run once per spin.
		if (canGive && spd == 0) {
			
			StartCoroutine (giveLuck ());
			
			canGive = false;	
			
		}

		if (wheelGrpScale){
			
			// Stretches the group vertically at 4 × spd1 per second up to 10; inside FixedUpdate,
			// Time.deltaTime is the fixed step. For example, with spd1 = 1 and y starting at 1, y
			// passes 5 after 1 s. From there the number grows 1 per second, reaching x = 1 about a
			// second later if it starts at 0.
			if (wheelGrp.transform.localScale.y < 10){
			
				Vector3 scale = wheelGrp.transform.localScale;
				
				scale.y += spd1 * 4 * Time.deltaTime;
				
				wheelGrp.transform.localScale = scale;
			
			} 
			
			if (wheelGrp.transform.localScale.y > 5){
			
				currentLuckNo.transform.localScale = currentLuckNo.transform.localScale + new Vector3 (spd1 * Time.deltaTime,spd1 * Time.deltaTime,0);
				
				if (currentLuckNo.transform.localScale.x >= 1){
					
					wheelGrpScale = false;
					
					StartCoroutine (des ());
					
				}
			
			}		
			
		}

	}
	
	public virtual IEnumerator des () {
		
		yield return new WaitForSeconds (2);
		
		Destroy (wheelGrp.gameObject);
		
		Destroy (currentLucCanvas.gameObject);
		
		GameObject getUser = GameObject.Find ("userData");
		
		getUser.SendMessage ("wheelEndF");		
		
	}

	public virtual void tor () {
		
		aew.GetComponent<Rigidbody>().AddTorque (Vector3.up * Random.Range (a,b));

		// canGive turns on a second later, so the stop check cannot see zero speed before the
		// torque has taken effect.
		StartCoroutine (delayGive ());	
		
	}
	
	public virtual IEnumerator delayGive () {
		
		yield return new WaitForSeconds (1);
		
		canGive = true;
		
	}

	public virtual void OnTriggerEnter(Collider other) {

		// Remembers the last slot collider entered; giveLuck reads it after the wheel stops.
		currentLuck = other.gameObject;
		
	}

	public virtual IEnumerator giveLuck () {
		
		// If no name matches, nothing more happens until the next spin. showLuck starts before
		// currentLuckNo is set, which is still in time because the number is scaled only after
		// showLuck's one-second wait.
		if (currentLuck.name == "s0"){
			
			currentUser.SendMessage ("zero");
			
			StartCoroutine (showLuck ());
			
			currentLuckNo = zero;
			
		}

		if (currentLuck.name == "s100"){
			
			currentUser.SendMessage ("s100");
			
			StartCoroutine (showLuck ());
			
			currentLuckNo = ss100;
			
		}
		
		if (currentLuck.name == "s200"){
			
			currentUser.SendMessage ("s200");
			
			StartCoroutine (showLuck ());
			
			currentLuckNo = ss200;
			
		}
		
		if (currentLuck.name == "s500"){
			
			currentUser.SendMessage ("s500");
			
			StartCoroutine (showLuck ());
			
			currentLuckNo = ss500;
			
		}
		
		if (currentLuck.name == "s1000"){
			
			currentUser.SendMessage ("s1000");
			
			StartCoroutine (showLuck ());
			
			currentLuckNo = ss1000;	
			
		}
		
		if (currentLuck.name == "s2000"){
			
			currentUser.SendMessage ("s2000");
			
			StartCoroutine (showLuck ());
			
			currentLuckNo = ss2000;				
			
		}
		
		if (currentLuck.name == "s10000"){
			
			currentUser.SendMessage ("s10000");
			
			StartCoroutine (showLuck ());
			
			currentLuckNo = ss10000;	
			
		}

		if (currentLuck.name == "sSpin"){
			
			// This slot gives no reward. The button is re-enabled, and after 0.2 s speed tracking
			// resumes from 0, while canGive stays off until the next tor.
			btn.SendMessage ("respin");
			
			yield return new WaitForSeconds (0.2f);
			
			spd = 0;
			
			canCal = true;

		}

	}

	public virtual IEnumerator showLuck () {

		// Freezing the speed reading holds spd at its last value, 0, which also keeps the button's
		// spin sound silent.
		canCal = false;
		
		yield return new WaitForSeconds (1);
		
		GameObject ticketsSnd = (GameObject) Instantiate (wheelTicketsSnd,transform.position,transform.rotation);
		
		Destroy (ticketsSnd,5.0f);		
		
		wheelGrpScale = true;	

	}
	
	public virtual void closesWheelF () {
		
		currentLucCanvas.SetActive (false);
		
		wheelGrp.SetActive (false);
		
	}	
	
}
