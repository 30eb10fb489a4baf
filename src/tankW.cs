/*
 * Runs a ground tank enemy that drives forward at a fixed height, turns toward the hero in bursts
 * and fires. It explodes into coins and a mark object after six hero bullet hits. Update's inc
 * timer paces the turn-and-fire cycle. OnTriggerEnter counts hits and calls heroBombed, which adds
 * 20 points and removes the tank.
 */
using UnityEngine;

[System.Serializable]
public class tankW : MonoBehaviour {
	
	private Transform myT;
	
	private GameObject points;
	
	public GameObject trail;
	
	public float spd;
	
	public float inc;
	
	public int h;
	
	public GameObject explode;
	
	public GameObject bullet;

	public GameObject mark;	
	
	
	public GameObject tar;

	private Quaternion targetRot;
	
	public GameObject shootSnd;	

	public GameObject coins;
	
	private float xx; 
	
	private float zz;
	
	public virtual void Start (){
		
		myT = transform;		
		
		tar = GameObject.Find ("hero");
		
		this.points = GameObject.Find ("pointsNo");

	}
	
	public virtual void Update (){
		
		myT.Translate (0,0,spd* Time.deltaTime);	

		// inc rises by 2 per second. The tank drives straight for the first second, turns toward
		// the hero for the next half second, and fires when inc passes 3. Resetting inc to 0
		// restarts the cycle, giving one shot every 1.5 s.
		inc += 2 * Time.deltaTime;
		
		if (inc > 2) {	

			targetRot = Quaternion.LookRotation (tar.transform.position - myT.position);
			
			myT.rotation = Quaternion.Slerp (myT.rotation,targetRot,Time.deltaTime * 5);
			
			if (inc > 3){
				
				GameObject bt = (GameObject) Instantiate (bullet,myT.position,myT.rotation);
		
				((bltVilW)(object)bt.gameObject.GetComponent (typeof(bltVilW))).spd = 3;
				
				GameObject fire = (GameObject) Instantiate (shootSnd,transform.position,transform.rotation);
		
				Destroy (fire,2.0f);
				
				inc = 0;
				
			}
			
		}
		
		// Pins the height to -0.15 every frame, so moving along a tilted forward axis cannot
		// change it.
		float yy = -0.15f;

		transform.position = new Vector3 (transform.position.x,yy,transform.position.z);		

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
		
		spray ();
		
		GameObject expo = (GameObject) Instantiate (explode,myT.position,myT.rotation);
		
		// Removing the collider stops further trigger hits during the 2 s before the object is
		// destroyed.
		Destroy ((CapsuleCollider) gameObject.GetComponent (typeof(CapsuleCollider)));

		GameObject mrk = (GameObject) Instantiate (mark,myT.position,Quaternion.Euler (0,90,0));		

		Destroy (mrk.gameObject,14.0f);

		// Unparenting the trail keeps it from being destroyed along with the tank's object.
		trail.transform.parent = null;

		this.points.SendMessage ("plus20");
		
		GetComponent<AudioSource>().Play ();
		
		((Renderer) (MeshRenderer) gameObject.GetComponent (typeof(MeshRenderer))).enabled  = false;
		
		Destroy (this);
		
		Destroy (transform.gameObject,2.0f);
				
	}
	
	public virtual void spray () {
		
		for (int jj = 0; jj < 2; jj++) {
			
			xx = Random.Range (myT.position.x - 0.2f,myT.position.x + 0.2f);
			
			zz = Random.Range (myT.position.z - 0.2f,myT.position.z + 0.2f);
		
			GameObject cnsIns = (GameObject) Instantiate (coins,new Vector3 (xx,0,zz),Quaternion.Euler (new Vector3 (0,0,90)));
			
			cnsIns.gameObject.SendMessage ("blst");			
		
		}
		
	}
	
}
