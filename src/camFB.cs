/*
 * Follows tar smoothly in x and y at a fixed z of -3.5, and LateUpdate clamps x to [-0.7, 0.7] and
 * y to [-1.5, 0.5].
 */
using UnityEngine;



[System.Serializable]
public class camFB : MonoBehaviour {


	public GameObject tar ;
	public Transform myT ;
	// Use this for initialization

	public void  Start (){
	
		myT = transform ;
	}
	
	// Update is called once per frame
	public void  Update (){
	
		// Each frame closes deltaTime*5 of the gap, about 8% at 60 fps.
		myT.position = new Vector3(Mathf.Lerp(myT.position.x, tar.transform.position.x, Time.deltaTime*5), Mathf.Lerp(myT.position.y, tar.transform.position.y, Time.deltaTime*5), 0);
		var pos = myT.position;
		pos.z = -3.5f ;
		myT.position = pos ;
	
	
	
	}
	
	/// <summary>
	/// LateUpdate runs after every Update, so the clamp applies to the frame's final position.
	/// </summary>
	public void  LateUpdate (){
	
	if(myT.position.x < -0.7f){
		var poss = myT.position;
		poss.x = -0.7f ;
		myT.position = poss;
	
	}
	
	
	
	if(myT.position.x > 0.7f){
		var poss2 = myT.position;
		poss2.x = 0.7f ;
		myT.position = poss2;
	
	}
	
	
	
	if(myT.position.y < -1.5f){
		var poss3 = myT.position;
		poss3.y = -1.5f;
		myT.position = poss3;
	
	}
	
	
	
	if(myT.position.y > 0.5f){
		var poss4 = myT.position;
		poss4.y = 0.5f;
		myT.position = poss4;
	
	}
	
	
	}
	
	
	
	
	
}
