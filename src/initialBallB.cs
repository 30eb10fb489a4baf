/*
 * Drives the shot ball. It collects the coloured balls and waypoints shortly after it starts, then
 * reacts to whatever it touches once shooted is set. On a same-colour ball, it starts that
 * colour's flood component, marks every settled ball with check2removeExtraB and drops itself. On
 * another colour, it snaps to a nearby waypoint and becomes a settled ball. On a "k" object, a
 * screen limit or the bonus trigger, it plays out the matching outcome. The created flag makes
 * each shot ask the controller for "createNewBall" at most once.
 */
using UnityEngine;

[System.Serializable]
public class initialBallB : MonoBehaviour
{
	public Vector3 placePos; //This placePosition will contain the first hit off the raycast.
	public bool trig;
	public int t;

	public Ray ray;
	public RaycastHit hit;
	private Vector3 fwd;
	public float hitdist;
	public GameObject controller;
	public GameObject hero;
	public GameObject ballsP;
	public GameObject hitObj;
	public GameObject[] bagR;
	public GameObject[] bagG;
	public GameObject[] bagB;
	public GameObject[] bagY;
	public GameObject[] bagK;
	public AudioClip hitSame;
 	public AudioClip hitOther;
	public GameObject[] waypoints;
	private GameObject grid;
	public GameObject hitSameSnd;
	public GameObject hitOtherSnd;
	public GameObject hitBirdSnd;
	public bool created;
	public float dis;
	public GameObject co;
	public bool shooted;



	/// INICIO //////////////
	public void Start ()
	{
		grid = GameObject.Find ("gridDef");
		controller = GameObject.Find ("controller");
		hero = GameObject.Find ("hero");
		ballsP = GameObject.Find ("ballsP");
		co=GameObject.Find ("coins");
		// The search is put off by 0.1 seconds, so the bags hold whatever is tagged at that
		// moment; later balls are not in them.
		Invoke("finding", 0.1f);
		///para colisiones de limite assigno layer nuevo
		gameObject.layer=11;
	hitSameSnd = GameObject.Find ("hitSame");
		hitOtherSnd = GameObject.Find ("hitOther");
		hitBirdSnd = GameObject.Find ("hitBird");

	}



	public void meshfilterF ()
	{

	}

	public void waypointsF ()
	{

	}

	public void finding ()
	{
	
	//color balls	
		bagR= GameObject.FindGameObjectsWithTag("r");
		bagG= GameObject.FindGameObjectsWithTag("g");
		bagB= GameObject.FindGameObjectsWithTag("b");
		bagY= GameObject.FindGameObjectsWithTag("y");
		bagK= GameObject.FindGameObjectsWithTag("k");
//waypoints
		waypoints= GameObject.FindGameObjectsWithTag("c");
	}
	public void applRemoveR ()
	{
		// Null entries are skipped, along with balls that are no longer kinematic and so are
		// already falling.
		for (int i=0; i<bagR.Length; i++) 
		{
			if((bagR[i]!=null)&&(bagR[i].gameObject.GetComponent<Rigidbody>().isKinematic))
				bagR[i].gameObject.AddComponent(typeof(check2removeExtraB));
		}		
	}
	public void applRemoveG ()
	{
		for (int i=0; i<bagG.Length; i++) 
		{
			if((bagG[i]!=null)&&(bagG[i].gameObject.GetComponent<Rigidbody>().isKinematic))
				bagG[i].gameObject.AddComponent(typeof(check2removeExtraB));
		}		
	}
	public void applRemoveB ()
	{
		for (int i=0; i<bagB.Length; i++) 
		{
			if((bagB[i]!=null)&&(bagB[i].gameObject.GetComponent<Rigidbody>().isKinematic))
				bagB[i].gameObject.AddComponent(typeof(check2removeExtraB));
		}		
	}
	public void applRemoveY ()
	{
		for (int i=0; i<bagY.Length; i++) 
		{
			if((bagY[i]!=null)&&(bagY[i].gameObject.GetComponent<Rigidbody>().isKinematic))
				bagY[i].gameObject.AddComponent(typeof(check2removeExtraB));
		}		
	}
	public void applRemoveK ()
	{
		for (int i=0; i<bagK.Length; i++) 
		{
			if((bagK[i]!=null)&&(bagK[i].gameObject.GetComponent<Rigidbody>().isKinematic))
				bagK[i].gameObject.AddComponent(typeof(check2removeExtraB));
		}		
	}
	public void same()
	{
		// A "k" ball gets no flood component here.
		if(hitObj.gameObject.tag=="r")hitObj.gameObject.AddComponent(typeof(firstHitR));
		if(hitObj.gameObject.tag=="g")hitObj.gameObject.AddComponent(typeof(firstHitG));
		if(hitObj.gameObject.tag=="b")hitObj.gameObject.AddComponent(typeof(firstHitB));
		if(hitObj.gameObject.tag=="y")hitObj.gameObject.AddComponent(typeof(firstHitY));
		// created guards against a second trigger in the same frame, since Destroy takes effect
		// only at the end of the frame.
		if(!created)
		{
			///sonido
			GameObject snd=Instantiate(hitSameSnd, transform.position, transform.rotation);
			Destroy(snd, 3);
			snd.GetComponent<AudioSource>().Play();
			applRemoveR();
			applRemoveG ();
			applRemoveB ();
			applRemoveY ();
			applRemoveK ();
			// The shot ball drops like the cleared balls: non-kinematic, moved to y = -3, scaled
			// to 1.2 and handed to fallB.
			GetComponent<Rigidbody>().isKinematic=false;
			transform.position=new Vector3(transform.position.x, -3, transform.position.z);
			transform.localScale=new Vector3(1.2f,1.2f,1.2f);
			gameObject.AddComponent(typeof(fallB));

			controller.SendMessage("createNewBall");
			created=true;
			Destroy(this);
		}
	}

	public void notsame()
	{
		for (int i=0; i<waypoints.Length; i++) 
		{
			if(waypoints [i] != null)
			{
				// sqrMagnitude below 1 means the waypoint is less than one unit away, which avoids
				// a square root; every waypoint in range is moved to and destroyed.
				dis=(transform.position - waypoints [i].transform.position).sqrMagnitude;
				if(dis < 1)
				{
					gameObject.transform.position=waypoints [i].transform.position;
					Mesh mesh=GetComponent<MeshFilter>().sharedMesh;
					// A mesh name matching none of the four leaves the name as it was.
					if(mesh.name=="redP")name="r(Clone)";
					if(mesh.name=="greenP")name="g(Clone)";
					if(mesh.name=="blueP")name="b(Clone)";
					if(mesh.name=="yellowP")name="y(Clone)";
					Destroy(waypoints [i]);
					GetComponent<Rigidbody>().velocity=Vector3.zero;
					GetComponent<Rigidbody>().angularVelocity=Vector3.zero;
					GetComponent<Rigidbody>().isKinematic=true;
				}
			}
		}
	
	if(!created)
{		
	///sonido
	GameObject snd=Instantiate(hitOtherSnd, transform.position, transform.rotation);
	Destroy(snd, 3);
	snd.GetComponent<AudioSource>().Play();
		transform.eulerAngles=Vector3.zero;
			// Layer 8 is the only layer the firstHit rays look at, so this settled ball can be
			// found by later flood clears.
			gameObject.layer=8;
			transform.parent=ballsP.transform;
			GetComponent<Collider>().isTrigger=true;
		// The collider becomes a trigger with radius 0.5, so later shots touching this ball fire
		// OnTriggerEnter on their own component.
		GetComponent<SphereCollider>().radius=0.5f;
		controller.SendMessage("createNewBall");
		Destroy(this);
	created=true;}
}

	public void OnTriggerEnter (Collider other)
	{
		// Touches before the shot, while the ball is still loaded, are ignored.
		if(shooted)//cuando dispara canPress es false y si toca algo no hace nada
		{
			hitObj=other.gameObject;
			///red
					if(gameObject.tag=="r")   
					{
						if(other.tag=="r")
						{
							Destroy(GetComponent(typeof(SphereCollider)));
							same();
						}
					// The colour checks run one after another, so both same() and notsame() can
					// run on the same touch for different "other" tags; created lets only the
					// first one request a new ball.
					if((other.tag=="g")||(other.tag=="b")||(other.tag=="y"))notsame();
					}
					else   //green
					if(gameObject.tag=="g")
					{
					if(other.tag=="g")
						{
						Destroy(GetComponent(typeof(SphereCollider)));
						same();
						}
					if((other.tag=="r")||(other.tag=="b")||(other.tag=="y"))notsame();
					}
					else   //blue
					if(gameObject.tag=="b")
					{
						if(other.tag=="b")
						{
						Destroy(GetComponent(typeof(SphereCollider)));
						same();
						}
						if((other.tag=="r")||(other.tag=="g")||(other.tag=="y"))notsame();
					}
					else   //yellow
					if(gameObject.tag=="y")
					{
						if(other.tag=="y")
						{
						Destroy(GetComponent(typeof(SphereCollider)));
						same();
						}
						if((other.tag=="r")||(other.tag=="g")||(other.tag=="b"))notsame();
					}


				if(other.gameObject.name=="colliderApplier")//fins aqui el limit de la pantalla
				{
					Destroy(GetComponent(typeof(SphereCollider)));

					if(!created){
					controller.SendMessage("createNewBall");
					Destroy(gameObject);
					created=true;}
				}

				if(other.gameObject.tag=="k")
				{
					Destroy(GetComponent(typeof(SphereCollider)));
					if(!created){
						GameObject snd=Instantiate(hitBirdSnd, transform.position, transform.rotation);
						Destroy(snd, 3);
						snd.GetComponent<AudioSource>().Play();
						other.gameObject.AddComponent(typeof(kBall));
						controller.SendMessage("createNewBall");
						// The slot is placed at the bird's position, not the ball's.
						GameObject slot= (GameObject)Instantiate (grid, other.transform.position, transform.rotation);
						slot.transform.parent=ballsP.transform;
						Destroy(gameObject);
						spray();
						created=true;}
				}
				///winning
				if(other.gameObject.name=="collider4bonus")controller.SendMessage("winningF");
		}
	}

	public void spray ()
	{
		// Four coins are spawned facing 180 degrees; the ball is destroyed on the last pass, i ==
		// 3.
		for(int i=0; i<4; i++)
		{
			GameObject coins=(GameObject)Instantiate (co, transform.position, Quaternion.Euler(0,180,0));
			coins.gameObject.SendMessage("blst");
			((coinsB)coins.GetComponent(typeof(coinsB))).enabled=true;
			coins.name="con";
			if(i==(4-1))Destroy(gameObject);
		}
	}
}
