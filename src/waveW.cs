/*
 * Grows its object by 0.1 per axis each frame and removes it once the x scale passes 0.75.
 */
using UnityEngine;

[System.Serializable]
public class waveW : MonoBehaviour {

	public virtual void Update () {
		
		transform.localScale += new Vector3 (0.1f,0.1f,0.1f);
		
		if (transform.localScale.x > 0.75f) Destroy (gameObject);	
		
	}
	
}
