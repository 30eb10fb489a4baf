/*
 * Drives an aircraft enemy that flies forward, briefly homes in on the hero while opening fire,
 * and explodes into coins after enough hits. Start caches references and first aims the plane at
 * the planeTarIni object. Update advances a timer that decides when fol steers toward the hero,
 * and the first fol call starts fireFun repeating every half second. OnTriggerEnter counts hero
 * bullets and hands off to heroBombed for scoring, coins and removal.
 */
using UnityEngine;

[System.Serializable]
public class planeW : MonoBehaviour {
	
	private Transform myT;
	
	private GameObject points;
	
	/// <summary>
	/// Count of hero bullets taken; the fourth hit (h &gt; 3) calls heroBombed.
	/// </summary>
	public int h; 
	
	private GameObject tarIni;
	
	public GameObject hero;
		
	public GameObject bullet;
	
	public GameObject explode;
		
	public Quaternion targetRot;
	
	public float speed;
	
	private bool fireTrig;
	
	public float inc;
	
	public bool gotoH;
	
	public GameObject shootSnd;

	public GameObject coins;
	
	private float xx; 
	
	private float zz;
	
	public virtual void Start () {
		
		myT = transform;	
		
		gotoH = true;		
		
		hero = GameObject.Find ("hero");
		
		tarIni = GameObject.Find("planeTarIni");
		
		myT.LookAt (tarIni.transform.position);	
		
		this.points = GameObject.Find ("pointsNo");
			
		speed = 1;
	}
	
	public virtual void Update () {
		
		myT.Translate (0,0,speed * Time.deltaTime);
		
		// inc grows by 3 per second, but only while gotoH is set. Past 1 (about 0.33 s), each
		// frame has a one-in-three chance to steer, since Random.Range(0,3) yields 0, 1 or 2. Past
		// 2.5 (about 0.83 s), it steers every frame. Past 6 (2 s), homing ends and inc resets to
		// 0, so fol is not called again.
		if (gotoH) inc += 3 * Time.deltaTime;	
		
		if(inc > 1){
			
			if (Random.Range (0,3) == 2) fol();
			
		}
		
		if (inc > 2.5f) fol();
		
		if(inc > 6){
			
			gotoH = false;
			
			inc = 0;
			
		}

	}
	
	public virtual void fol () {
		
		targetRot = Quaternion.LookRotation (hero.transform.position - myT.position);
		
		myT.rotation = Quaternion.Slerp (myT.rotation,targetRot,Time.deltaTime * 2);	

		// fireTrig lets only the first fol call start the repeating fire, which keeps running
		// after homing ends.
		if (fireTrig == false){
			
			fireTrig = true;
			
			InvokeRepeating ("fireFun",0,0.5f);
			
		}
		
	}
	
	public virtual void fireFun () {
		
		GameObject bt = (GameObject) Instantiate (bullet,transform.position,myT.rotation);
		
		((bltVilW)(object)bt.gameObject.GetComponent (typeof(bltVilW))).spd = 3;
		
		GameObject fire = (GameObject) Instantiate (shootSnd,transform.position,transform.rotation);
		
		Destroy (fire,2.0f);
		
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		
		if (other.gameObject.name == "hero"){
			
			gotoH = false;
			
			inc = 0;

		}
		
		if (other.gameObject.name == "bltHero(Clone)"){
			
			h += 1;
			
			Destroy (other.gameObject);		
			
			if (h > 3) heroBombed();			
		
		}
		
		if (other.gameObject.name == "eraser") Destroy (gameObject);	
		
	}
	
	public virtual void heroBombed () {
		
		spray();
		
		GameObject expo = (GameObject) Instantiate (explode,myT.position,myT.rotation);

		Destroy (expo.gameObject,1.0f);
		
		this.points.SendMessage ("plus10");
		
		GetComponent<AudioSource>().Play ();
		
		((Renderer) (MeshRenderer) gameObject.GetComponent (typeof(MeshRenderer))).enabled  = false;
		
		// Removing this component stops Update, while the object itself stays 2 s longer so the
		// AudioSource on it can play.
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
