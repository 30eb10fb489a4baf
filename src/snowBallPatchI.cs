/*
 * Component with empty Start and Update, so adding it changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class snowBallPatchI : MonoBehaviour {

	public void Start () {
	}
	
	public void Update () {
	}
}
