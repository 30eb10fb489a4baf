/*
 * Tips the object to 35 degrees on local x when the ball enters its trigger, then returns it to 0
 * after a quarter second.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class charHS : MonoBehaviour {



	public GameObject interScene ;
	public int scene ;
	public GameObject controller ;
	// Use this for initialization
	public void  Start (){
		
		controller = GameObject.Find("controller");
		
	
	}
	
	// Update is called once per frame
	public void  Update (){
	
	
	
	
	
	}
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the wait delays only the reset
	/// and does not block the frame.
	/// </summary>
	public IEnumerator  OnTriggerEnter ( Collider other ){
		  
		if(other.gameObject.name == "ball"){
		
		var vec = transform.localEulerAngles;
		vec.x = 35;
		transform.localEulerAngles = vec;
		
		yield return new WaitForSeconds(0.25f);
		
		
			var angles = transform.localEulerAngles;
			angles.x = 0;
			transform.localEulerAngles = angles;
		}
	
	
	}


}
