/*
 * Handles a stationary target that counts hero bullet hits. On the sixth hit (h > 5) it spawns an
 * explosion and a mark, adds 10 points, hides its mesh and removes itself after 3 s. An object
 * named eraser removes it at once.
 */
using UnityEngine;

[System.Serializable]
public class wellSW : MonoBehaviour {
	
	public int h;
	
	private GameObject points;
	
	public GameObject explode;
	
	public GameObject mark;


	public virtual void Start () {
		
		this.points = GameObject.Find ("pointsNo");

	}
	
	public virtual void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.name == "bltHero(Clone)"){
			
			h += 1;
			
			Destroy (other.gameObject);		
			
			if (h > 5) heroBombed();			
		
		}
		
		if (other.gameObject.name == "eraser") Destroy (gameObject);		
		
	}
	
	public virtual void heroBombed () {
		
		GameObject expo = (GameObject) Instantiate (explode,transform.position,transform.rotation);

		GameObject mrk = (GameObject) Instantiate (mark,transform.position,Quaternion.Euler (0,90,0));
		
		this.points.SendMessage ("plus10");
		
		GetComponent<AudioSource>().Play ();
		
		((Renderer) (MeshRenderer) gameObject.GetComponent (typeof(MeshRenderer))).enabled  = false;

		// The object lingers 3 s, leaving time for the AudioSource on it to play.
		Destroy (this);
		
		Destroy (transform.gameObject,3.0f);
		
	}	
	
}
