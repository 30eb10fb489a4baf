/*
 * After 0.2 s, casts along the object's own down axis onto layer-12 ground and sets the height by
 * clone name: ramp and rockMy clones sit 0.5 below the hit, tube clones 1 below, and other names
 * keep their height. Unlike rampI it never changes the rotation. The component removes itself
 * after a hit, and the object is destroyed when it meets a Finish-tagged collider.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rockI : MonoBehaviour {

	public Vector3 hitpass;
	public IEnumerator Start() {
		yield return new WaitForSeconds(0.2f);
		asd();
	}

	public void OnTriggerEnter(Collider other) {
    	if(other.gameObject.tag == "Finish")Destroy(gameObject);
    }

	public void asd() {
		RaycastHit hit;   
		Vector3 downDir = transform.TransformDirection(-Vector3.up);  
		if(Physics.Raycast(transform.position,downDir,out hit,15000, 1<<12)){
			hitpass = hit.normal;

		if(transform.gameObject.name == "ramp(Clone)") {
			Vector3 pos = transform.position;
			pos.y = hit.point.y - 0.5f;
			transform.position = pos;
		}

		if(transform.gameObject.name == "tube(Clone)") {
			Vector3 pos = transform.position;
			pos.y = hit.point.y - 1;
			transform.position = pos;
		}

		if(transform.gameObject.name == "rockMy(Clone)") {
			Vector3 pos = transform.position;
			pos.y = hit.point.y - 0.5f;
			transform.position = pos;
		}
		Destroy(this);
		}
    }
}
