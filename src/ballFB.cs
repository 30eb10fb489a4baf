/*
 * Drives the ball through its play cycle. While goaled is true the ball is idle; initBall places
 * it on the table and launches it. Trigger contacts with the two character sides send it toward a
 * goal post, and goal triggers stop it, wait a second, then message controller and a score object.
 * Update keeps z at or above -0.23 and pushes a stalled ball toward center.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class ballFB : MonoBehaviour {


	public GameObject goalVil ;
	public GameObject goalHro ;
	public GameObject[] allVil ;
	public GameObject controller ;	
	public bool enemyHit ;
	public GameObject center ;
	public Vector3 vel ;
	public float speed ;
	public GameObject pointsH ;
	public GameObject pointsV ;
	public bool goaled ;
	public Transform myT ;
	public bool winOrlose ;
	public AudioClip hit ;
	public AudioClip newBall ;
	public AudioClip goalAny ;
	public bool initialTrig ;
	// Use this for initialization

	public void  Start (){
	
		enemyHit = false ;
	
		myT = transform ;
	
		// goaled starts true so the stall rescue in Update stays off until initBall launches the
		// ball.
		goaled = true;
	
		controller = GameObject.Find ("controller");
	
		goalVil = GameObject.Find ("goalPostV");
	
		goalHro = GameObject.Find ("goalPostH");
	
		center = GameObject.Find("center");
	
	
	}
	
	public IEnumerator initBall () {
		
		yield return new WaitForSeconds (0.5f);
	
	// -0.23 is the same z floor that Update enforces.
	myT.position = new Vector3(0,0,-0.23f);
	
	// Rotate is relative, and the int Random.Range gives 0 to 349 degrees, so each launch adds a
	// random turn; forward then sets the launch direction.
	myT.Rotate(Random.Range(0,350),90,90);
	AudioSource.PlayClipAtPoint(newBall, myT.position);
	
	// goaled stays true during this pause, so Update leaves the ball at rest.
	yield return new WaitForSeconds(2);
	
	goaled = false ;
	
	GetComponent<Rigidbody>().velocity = myT.forward * 0.3f;
	}
	
	public IEnumerator  OnTriggerEnter ( Collider other ){
	
	if(other.gameObject.name  == "charV"){
	
		enemyHit = true;	
		myT.LookAt(goalHro.transform.position);
		GetComponent<Rigidbody>().velocity = transform.forward * 2;
		
		// Each charV hit adds a rodsRotFB to the character's parent with hORv false; the charH
		// branch sets it true.
		other.transform.parent.gameObject.AddComponent<rodsRotFB>();
		 
		other.transform.parent.gameObject.GetComponent<rodsRotFB>().hORv = false;
		AudioSource.PlayClipAtPoint(hit, myT.position);
	}
	
	// enemyHit is set only by charV and cleared by charH or borderTrig.
	if(other.gameObject.name  == "charH" || other.gameObject.name == "borderTrig")
		enemyHit = false;
	
	if(other.gameObject.name  == "charH"){
	
		myT.LookAt(goalVil.transform.position);
		GetComponent<Rigidbody>().velocity = transform.forward * 2;
		other.transform.parent.gameObject.AddComponent<rodsRotFB>();
		other.transform.parent.gameObject.GetComponent<rodsRotFB>().hORv = true;
	AudioSource.PlayClipAtPoint(hit, myT.position);
	}
	
	if(other.gameObject.name  == "goalV"){
		 
		AudioSource.PlayClipAtPoint(goalAny, myT.position);
		GetComponent<Rigidbody>().velocity = Vector3.zero ;
		goaled = true;
		// Velocity is zeroed and goaled set before the wait, so the ball sits still for a second
		// before reArrange and the score increase.
		yield return new WaitForSeconds(1);
		controller.SendMessage("reArrange");
		pointsV.SendMessage("increase");
	}
	
	
	if(other.gameObject.name  == "goalH"){
		
		AudioSource.PlayClipAtPoint(goalAny, myT.position);
		
		GetComponent<Rigidbody>().velocity = Vector3.zero ;
		goaled = true;
		yield return new WaitForSeconds(1);
		controller.SendMessage("reArrange");
		pointsH.SendMessage("increase");
	 
	}
	
	
	
	
}
	
	public void  untrigger (){
	
		// Each allVil entry needs both a SphereCollider and a CapsuleCollider, or GetComponent
		// returns null and the assignment throws.
		for(var i=0;i<allVil.Length;i++)
	
	{
		
		allVil[i].gameObject.GetComponent<SphereCollider>().enabled = false ;
		allVil[i].gameObject.GetComponent<CapsuleCollider>().enabled = false ;
	
	}
	
	
	
	}
	
	
	
	
	public void  trigger (){
	
		for(var i=0;i<allVil.Length;i++)
	
	{
		
		allVil[i].gameObject.GetComponent<SphereCollider>().enabled = true ;
		allVil[i].gameObject.GetComponent<CapsuleCollider>().enabled = true ;
	
	}
	
	
	
	}
	
	
	// Update is called once per frame
	public void  Update (){
	
		var newz = -0.23f;
	
	
	
		if(myT.position.z <  newz){
			var posss = myT.position;
			
			posss.z = newz;
			myT.position = posss;
		}
	
	
		vel = GetComponent<Rigidbody>().velocity ;
	
		speed = vel.magnitude ;
	
	
	
	// The rescue runs only in play. A speed of 0.4 re-aims the ball at center at 0.6, which is
	// above the 0.5 threshold, so it does not fire again until the ball slows.
	if(!goaled)
	if(speed < 0.5f){
		
		myT.LookAt(center.transform.position);
		GetComponent<Rigidbody>().velocity = myT.forward * 0.6f;
		
		
		
	}
	
	}
	
	
	
	
	
	
}
