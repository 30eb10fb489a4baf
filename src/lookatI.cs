/*
 * Turns this object toward its target twice a second. The target is the object named hero unless
 * arrowDir is set, in which case tar must already be assigned. Ramp clones remove this component
 * one second after scheduling.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lookatI : MonoBehaviour {

	public GameObject tar;
	public Transform tarT;
	public Transform myT;
	public bool arrowDir;

	public IEnumerator Start () {
		if(!arrowDir)tar = GameObject.Find("hero");
		tarT = tar.transform;
		myT = transform;
		yield return new WaitForSeconds(0.5f);
		InvokeRepeating("a", 1, 0.5f);
		if(gameObject.name == "ramp(Clone)") Destroy(this, 1);
	}

	public void a(){myT.LookAt(tarT);}
}
