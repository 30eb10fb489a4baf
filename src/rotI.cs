/*
 * Spins this object about its y axis while exactly one finger drags, at horizontal finger movement
 * times spd per second.
 */
using UnityEngine;

[System.Serializable]
public class rotI : MonoBehaviour {

	public Touch touch0;
	public int spd;

	public void Start () {
	}
	
	public void Update () {
		if (Input.touchCount == 1) {
			touch0 = Input.GetTouch(0);
			if (touch0.phase == TouchPhase.Moved) {
		    	transform.Rotate (0, touch0.deltaPosition.x * spd* Time.deltaTime, 0);
		    }
   		}
	}
}
