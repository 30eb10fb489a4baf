/*
 * Does the same flood clear as the red version, but for "y" balls: it casts six one-unit rays on
 * layer 8 and adds this component to each matching neighbour that lacks one, so the clear spreads
 * ball by ball. Each visited ball is then replaced by a "gridDef" slot and falls under fallB.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class firstHitY : MonoBehaviour
{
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

	public void Start ()
	{
		myT = transform;
		Destroy(GetComponent(typeof(SphereCollider)));
		grid = GameObject.Find ("gridDef");
		defPos = myT.localPosition;
		// 337.5 and 22.5 fan 22.5 degrees to each side of forward, 155 and 210 face backward, and
		// dirL and dirR are taken from the ball's own axes.
		dirUL = Quaternion.Euler(0, 337.5f, 0)*myT.forward;
		dirUR = Quaternion.Euler(0, 22.5f, 0)*myT.forward;
		dirDL = Quaternion.Euler(0, 155, 0)*myT.forward;
		dirDR = Quaternion.Euler(0, 210, 0)*myT.forward;
		dirL = myT.TransformDirection(Vector3.left);
		dirR = myT.TransformDirection(Vector3.right);
		ballsP=GameObject.Find ("ballsP");

		// A ball that is no longer kinematic has already been released, so it is removed rather
		// than spread from.
		if(GetComponent<Rigidbody>().isKinematic)
			StartCoroutine(spread());
		else
			Destroy(gameObject);
// The sound is skipped while any "hitSameFall(Clone)" exists, which is at most 2 seconds after one
// is spawned.
if(GameObject.Find ("hitSameFall(Clone)"))		
		{
			return;
		}
		///hitsame sound
		hitSameFallSnd=GameObject.Find ("hitSameFall");
		GameObject snd=Instantiate(hitSameFallSnd, myT.position, myT.rotation);
		snd.GetComponent<AudioSource>().Play();
		Destroy(snd, 2);
	}
	
	public IEnumerator spread ()
	{if((Physics.Raycast(myT.position, dirUL, out hit, 1, 256))&&(hit.collider.gameObject.tag=="y")&&((firstHitY)hit.collider.GetComponent(typeof(firstHitY))==null))
		{
		hit.collider.gameObject.AddComponent(typeof(firstHitY));
	}
		if((Physics.Raycast(myT.position, dirUR, out hit, 1, 256))&&(hit.collider.gameObject.tag=="y")&&((firstHitY)hit.collider.GetComponent(typeof(firstHitY))==null))
		{
		hit.collider.gameObject.AddComponent(typeof(firstHitY));
	}


		if((Physics.Raycast(myT.position, dirDL, out hit, 1, 256))&&(hit.collider.gameObject.tag=="y")&&((firstHitY)hit.collider.GetComponent(typeof(firstHitY))==null))
		{
		hit.collider.gameObject.AddComponent(typeof(firstHitY));
	}
		if((Physics.Raycast(myT.position, dirDR, out hit, 1, 256))&&(hit.collider.gameObject.tag=="y")&&((firstHitY)hit.collider.GetComponent(typeof(firstHitY))==null))
		{
		hit.collider.gameObject.AddComponent(typeof(firstHitY));
	}



		if((Physics.Raycast(myT.position, dirL, out hit, 1, 256))&&(hit.collider.gameObject.tag=="y")&&((firstHitY)hit.collider.GetComponent(typeof(firstHitY))==null))
		{
		hit.collider.gameObject.AddComponent(typeof(firstHitY));
	}
		if((Physics.Raycast(myT.position, dirR, out hit, 1, 256))&&(hit.collider.gameObject.tag=="y")&&((firstHitY)hit.collider.GetComponent(typeof(firstHitY))==null))
		{
		hit.collider.gameObject.AddComponent(typeof(firstHitY));
	}

		GameObject slot = (GameObject)Instantiate(grid, myT.position, myT.rotation);
		slot.transform.parent=ballsP.transform;
		myT.parent=null;
		GetComponent<Rigidbody>().isKinematic=false;
		myT.position=new Vector3(myT.position.x, -3, myT.position.z);
		myT.localScale=new Vector3(1.2f,1.2f,1.2f);
		gameObject.AddComponent(typeof(fallB));
		// fallB's givePoints is set only after this frame ends, one step after fallB is added.
		yield return new WaitForEndOfFrame(); 
		((fallB)gameObject.GetComponent(typeof(fallB))).givePoints=true;
		Destroy(this);

	}
}
