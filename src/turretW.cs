/*
 * Controls a stationary turret whose head aims at the hero and fires on a fixed two-second
 * schedule, with extra three-bullet volleys in later scenes. Start reads the scene number from
 * interSceneW and starts the repeating fire. fire may chain into sprinkFun, which on scene 4
 * schedules another fire. Six hero bullet hits call heroBombed, which scores, drops coins and a
 * randomly scaled mark, then removes the turret.
 */
using UnityEngine;

[System.Serializable]
public class turretW : MonoBehaviour {
	
	private Transform myT;
	
	private GameObject points;
	
	
	public GameObject head;
	
	public GameObject tar;
	
	public GameObject bullet;
	
	/// <summary>
	/// Private hit counter; the sixth hero bullet (h &gt; 5) destroys the turret.
	/// </summary>
	private int h;
	
	public GameObject explode;

	public GameObject mark;	
	
	private float scl;
	
	private bool sprink;
	
	public GameObject[] sprinkPlc;
	
	private GameObject interScene; 
	
	private int scene;
	
	public GameObject shootSnd;	
	
	public GameObject coins;
	
	private float xx; 
	
	private float zz;
	
	public virtual void Start (){
		
		myT = transform;		
		
		tar = GameObject.Find ("hero");		
		
		this.points = GameObject.Find ("pointsNo");
		
		// Random mark size between 2.1 and 4.1, applied uniformly in heroBombed.
		scl = Random.Range (2.1f, 4.1f);
		
		interScene = GameObject.Find ("interScene");
		
		scene = ((interSceneW)(object)interScene.GetComponent (typeof(interSceneW))).scene;
		
		// Volleys are enabled only for scene numbers above 2.
		if (scene > 2) sprink = true;
		
		// The first shot comes after 1 s, then one every 2 s.
		InvokeRepeating ("fire",1,2);

	}
	
	public virtual void fire (){
		
		head.transform.LookAt (tar.transform.position);
		
		GameObject bt = (GameObject) Instantiate (bullet,head.transform.position,head.transform.rotation);
		
		((bltVilW)(object)bt.gameObject.GetComponent (typeof(bltVilW))).spd = 2;
		
		GameObject st = (GameObject) Instantiate (shootSnd,transform.position,myT.rotation);
		
		Destroy (st,2.0f);
		
		// Random.Range(0,4) yields 0 to 3, so on average one shot in four is followed by a volley.
		if (sprink && Random.Range (0,4) == 2) sprinkFun ();		
		
	}
	
	public virtual void sprinkFun () {
		
		head.transform.LookAt (tar.transform.position);
		
		for (int jj = 0; jj < 3; jj+=1) {
		
			// Each bullet takes its spawn point's own position and rotation, so sprinkPlc needs at
			// least three entries.
			GameObject bt = (GameObject) Instantiate (bullet,sprinkPlc [jj].transform.position,sprinkPlc [jj].transform.rotation);
			
			((bltVilW)(object)bt.gameObject.GetComponent (typeof(bltVilW))).spd = 2;
			
			GameObject st = (GameObject) Instantiate (shootSnd,transform.position,myT.rotation);
		
			Destroy (st,2.0f);			
		
		}	
		
		// On scene 4, a volley adds an aimed shot 0.2 s later, which can roll another volley in
		// turn.
		if (scene == 4) Invoke ("fire",0.2f);		
		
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
		
		spray();
		
		GameObject expo = (GameObject) Instantiate (explode,myT.position,myT.rotation);
		
		Destroy ((CapsuleCollider) gameObject.GetComponent (typeof(CapsuleCollider)));

		GameObject mrk = (GameObject) Instantiate (mark,myT.position,Quaternion.Euler (0,90,0));
		
		mrk.transform.localScale = new Vector3 (scl,scl,scl);

		Destroy (mrk.gameObject,14.0f);

		this.points.SendMessage ("plus10");
		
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
