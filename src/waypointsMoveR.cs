/*
 * Moves the object in an endless loop through its start position and two points offset by (+10, 0,
 * +10) and (-10, 0, -10). It jumps straight to each point and holds there for one second.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class waypointsMoveR : MonoBehaviour {


	public float myx;
	public float myz;
	public Transform myT;
	public Vector3 pos;
	public Vector3 posL;
	public Vector3 posR;
	
	public void  Start (){
		
		pos = transform.position;
		myT = transform;
		posL = new Vector3(myT.position.x+10, myT.position.y, myT.position.z+10);
		posR = new Vector3(myT.position.x-10, myT.position.y, myT.position.z-10);
		rr();
	}
	
	public void  rr (){
		
		
		StartCoroutine(cycle());
				
	}
	
	/// <summary>
	/// Ending with rr starts a fresh coroutine, so the loop repeats for as long as the object runs
	/// coroutines.
	/// </summary>
	public IEnumerator  cycle (){
	
		myT.position = pos;
	
		yield return new WaitForSeconds(1);
	
		myT.position = posL;
	
		yield return new WaitForSeconds(1);
	
		myT.position = posR;
	
		yield return new WaitForSeconds(1);
	
		rr();
	
	}
	
	/// <summary>
	/// The int Random.Range excludes its max, so pick is 0, 1 or 2, and exactly one branch sets x
	/// to -260, -265 or -255.
	/// </summary>
	public void  r (){
		
		var pick = Random.Range(0,3);
		
		if(pick == 0){
			
			var p = myT.position;
			p.x = -260;
			myT.position = p;
			
		}
		
		if(pick == 1){
			
			var p2 = myT.position;
			p2.x = -265;
			myT.position = p2;
			
		}
		
		if(pick == 2){
			
			var p3 = myT.position;
			p3.x = -255;
			myT.position = p3;
			
		}
		
		
	}


}
