using UnityEngine;

[System.Serializable]
public class centerFB : MonoBehaviour {


	public float spd ;
	public Transform myT ;
	// Use this for initialization


	public void Start () {
	
		spd = 0.3f;
		myT = transform ;
	
	}
	
	// Update is called once per frame


	public void Update () {
	
		myT.Translate(Vector3.up * Time.deltaTime * spd);
	
		// Bounces between y of about -1.8 and 1.8 at 0.3 units per second.
		if(myT.position.y > 1.8f)
			spd = -0.3f;
	
		if(myT.position.y < -1.8f)
			spd = 0.3f;
	
	}
}
