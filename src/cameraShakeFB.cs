/*
 * Shakes the object on each left mouse press: Shake records the current position and plays a
 * sound, and Update offsets from that origin by a random point in a sphere whose radius shrinks
 * each frame.
 */
using UnityEngine;


[System.Serializable]
public class cameraShakeFB : MonoBehaviour {
    private Transform myTransform;

    public Vector3 originPosition = new Vector3();
    public Quaternion originRotation = new Quaternion();

    public float shake_decay;
    public float shake_intensity;

    public AudioClip shockSnd ;
	// Use this for initialization
	public void  Start (){
		myTransform = transform;
	}
	
	// Update is called once per frame


	public void Update ()
	{
		if (shake_intensity > 0){
			myTransform.position = originPosition + Random.insideUnitSphere * shake_intensity;
			// Decay is per frame, not per second: from 1 at 0.01 the shake lasts about 100 frames.
			shake_intensity -= shake_decay;
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			Shake();
		}
	}
	
	
	public void  Shake (){
		originPosition = myTransform.position;
		originRotation = myTransform.rotation;
		shake_intensity = 1;
		shake_decay = 0.01f;
		
		AudioSource.PlayClipAtPoint(shockSnd, myTransform.position);
	}


}
