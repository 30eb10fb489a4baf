using UnityEngine;
using System.Collections;

[System.Serializable]
public class rockI : MonoBehaviour {

	public Vector3 hitpass;
	public IEnumerator Start() {
		yield return new WaitForSeconds(0.2f);
		asd();
	}

	public void OnTriggerEnter(Collider aa) {
    	if(aa.gameObject.tag == "Finish")Destroy(gameObject);
    }

	public void asd() {
		RaycastHit hit;   
		Vector3 downDir = transform.TransformDirection(-Vector3.up);  
		if(Physics.Raycast(transform.position,downDir,out hit,15000, 1<<12)){
			hitpass = hit.normal;

		// Each prefab sinks by its own amount below the hit point: ramps and rocks by 0.5, tubes
		// by 1.
		if(transform.gameObject.name == "ramp(Clone)") {
			float aaY = hit.point.y - 0.5f;
			Vector3 asd = transform.position;
			asd.y = aaY;
			transform.position = asd;
		}

		if(transform.gameObject.name == "tube(Clone)") {
			float aaT = hit.point.y - 1;
			Vector3 asdT = transform.position;
			asdT.y = aaT;
			transform.position = asdT;
		}

		if(transform.gameObject.name == "rockMy(Clone)") {
			float aaR = hit.point.y - 0.5f;
			Vector3 asdR = transform.position;
			asdR.y = aaR;
			transform.position = asdR;
		}
		// The script removes itself only after a hit; on a miss it stays but does nothing more.
		Destroy(this);
		}
    }
}
