using UnityEngine;



[System.Serializable]
public class speedometerNdlR : MonoBehaviour {


	public GameObject hero ;
	public float kmph ;
	public int kmphRatio ;
	public Transform myT ;
	// Use this for initialization

	public void  Start (){
	
		hero = GameObject.Find ("hero");
		// First reading comes after 3 seconds, then the needle updates four times a second.
		InvokeRepeating("almost", 3, 0.25f);
		myT = transform ;	
	}


	public void almost () {
	 
		// heroR is gone once the race is finished; the needle keeps its last reading.
		if (hero.GetComponent<heroR>() != null)
		kmph = hero.GetComponent<heroR>().kmph;
		myT.localRotation = Quaternion.Euler(0,0,(  kmph*(kmphRatio)));
		
	}















}
