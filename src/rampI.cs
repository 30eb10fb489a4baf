/*
 * Shortly after spawning, drops this object onto layer-12 ground, tilts it to the surface normal,
 * and then removes the component.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rampI : MonoBehaviour {

	public Vector3 hitpass;

	public IEnumerator Start() {
		yield return new WaitForSeconds(0.2f);
		asd();
	}

	public void OnTriggerEnter(Collider other) {
    	if(other.gameObject.tag == "Finish")Destroy(gameObject);
    }

	/// <summary>
	/// The ray follows the object's own down axis for up to 15000 units. On a miss nothing moves,
	/// and the component stays without retrying.
	/// </summary>
	public void asd() {
		RaycastHit hit;   
		Vector3 downDir = transform.TransformDirection(-Vector3.up);  
		if(Physics.Raycast(transform.position,downDir,out hit,15000, 1<<12)){
			hitpass = hit.normal;
			Vector3 pos = transform.position;
			pos.y = hit.point.y;
			transform.position = pos;
			transform.rotation = Quaternion.FromToRotation(transform.up, hit.normal) * transform.rotation;
		Destroy(this);
		}
    }
}
