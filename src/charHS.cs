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
	
	public IEnumerator  OnTriggerEnter ( Collider aa ){
		  
		if(aa.gameObject.name == "ball"){
		
		// On a ball hit, the x angle tilts to 35 degrees for a quarter second and then returns to
		// 0.
		var kj = 35 ;
		var vec = transform.localEulerAngles;
		vec.x = kj;
		transform.localEulerAngles = vec;
		
		yield return new WaitForSeconds(0.25f);
		
		
			var ilk = 0 ;
			
			var ilee = transform.localEulerAngles;
			ilee.x = ilk;
			transform.localEulerAngles = ilee;
		}
	
	
	}


}
