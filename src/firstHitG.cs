/*
 * Does the same group clearing as firstHitB, but for balls tagged "g". Start caches yaw-rotated
 * and side directions, then either runs spread on a kinematic ball or destroys a ball that is not
 * kinematic. It plays hitSameFall only when no clone of it is present. spread passes firstHitG to
 * each adjacent "g" ball that lacks it, then replaces the ball's place with a gridDef copy under
 * ballsP and drops the ball into fallB.
 */
using System.Collections;
using UnityEngine;

public class firstHitG : MonoBehaviour
{
    void Main() {
	}
	public RaycastHit hit;
	public Vector3 dirUL;
	public Vector3 dirUR;
	public Vector3 dirDL;
	public Vector3 dirDR;
	public Vector3 dirL;
	public Vector3 dirR;
	private GameObject grid;
	private Vector3 defPos;
	private GameObject ballsP;
	private Transform myT;
	public GameObject hitSameFallSnd;
	public void Start () {
	    myT = transform;
	    Destroy(((SphereCollider)GetComponent(typeof(SphereCollider))));
	    
	    grid = GameObject.Find("gridDef");
	    defPos = myT.position;
	    // Same four yaw offsets as firstHitB: 337.5°, 22.5°, 155° and 210° from forward.
	    dirUL = Quaternion.Euler(0.0f, 22.5f + 315, 0.0f) * myT.forward;
	    dirUR = Quaternion.Euler(0.0f, 22.5f, 0.0f) * myT.forward;
	    dirDL = Quaternion.Euler(0.0f, 155, 0.0f) * myT.forward;
	    dirDR = Quaternion.Euler(0.0f, 210, 0.0f) * myT.forward;
	    dirL = myT.TransformDirection(Vector3.left);
	    dirR = myT.TransformDirection(Vector3.right);
	    ballsP = GameObject.Find("ballsP");
	    // Kinematic marks a ball that has not yet been released. A ball already under physics is
	    // destroyed here rather than spread.
	    if (GetComponent<Rigidbody>().isKinematic) {
	        StartCoroutine(spread());
	    } else {
	        Destroy(gameObject);
	    }
	    if (GameObject.Find("hitSameFall(Clone)") == null) {
	        hitSameFallSnd = GameObject.Find("hitSameFall");
	        GameObject shf = (GameObject)Instantiate(hitSameFallSnd, myT.position, myT.rotation);
	        shf.GetComponent<AudioSource>().Play();
	        Destroy(shf, 2);
	    }
	}
	public IEnumerator spread () {
	    // Each of the six checks needs a layer-8 hit within 1 unit that is tagged "g" and has no
	    // firstHitG. The last condition lets the recursion stop at balls already reached.
	    if (Physics.Raycast(myT.position, dirUL, out hit, 1, 256) && hit.collider.gameObject.tag == "g" && hit.collider.GetComponent(typeof(firstHitG)) == null) {
	        hit.collider.gameObject.AddComponent(typeof(firstHitG));
	    }
	    if (Physics.Raycast(myT.position, dirUR, out hit, 1, 256) && hit.collider.gameObject.tag == "g" && hit.collider.GetComponent(typeof(firstHitG)) == null) {
	        hit.collider.gameObject.AddComponent(typeof(firstHitG));
	    }
	    if (Physics.Raycast(myT.position, dirDL, out hit, 1, 256) && hit.collider.gameObject.tag == "g" && hit.collider.GetComponent(typeof(firstHitG)) == null) {
	        hit.collider.gameObject.AddComponent(typeof(firstHitG));
	    }
	    if (Physics.Raycast(myT.position, dirDR, out hit, 1, 256) && hit.collider.gameObject.tag == "g" && hit.collider.GetComponent(typeof(firstHitG)) == null) {
	        hit.collider.gameObject.AddComponent(typeof(firstHitG));
	    }
	    if (Physics.Raycast(myT.position, dirL, out hit, 1, 256) && hit.collider.gameObject.tag == "g" && hit.collider.GetComponent(typeof(firstHitG)) == null) {
	        hit.collider.gameObject.AddComponent(typeof(firstHitG));
	    }
	    if (Physics.Raycast(myT.position, dirR, out hit, 1, 256) && hit.collider.gameObject.tag == "g" && hit.collider.GetComponent(typeof(firstHitG)) == null) {
	        hit.collider.gameObject.AddComponent(typeof(firstHitG));
	    }
	    GameObject grd = (GameObject)Instantiate(grid, myT.position, myT.rotation);
	    grd.transform.parent = ballsP.transform;
	    // Detaching from the parent before turning off kinematic lets the ball move on its own
	    // instead of with its former parent.
	    myT.parent = null;
	    GetComponent<Rigidbody>().isKinematic = false;
	    // The ball is moved to y −3 and scaled to 1.2 while x and z are kept.
	    myT.position = new Vector3(myT.position.x, -3, myT.position.z);
	    myT.localScale = new Vector3(1.2f, 1.2f, 1.2f);
	    gameObject.AddComponent(typeof(fallB));
	    // Waiting one frame end lets the added fallB run its Start reset before givePoints is set
	    // to true, so coins can spawn after its 0.1 second wait.
	    yield return new WaitForEndOfFrame();
	    ((fallB)gameObject.GetComponent(typeof(fallB))).givePoints = true;
	    // Only this component is removed, so spread runs once per ball.
	    Destroy(this);
	}
}
