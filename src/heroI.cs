/*
 * Drives the skier. Start freezes time and places the body. The first right-arrow press or screen
 * touch runs beginTouch, which switches physics on and notifies the controller object. Each frame
 * Update reads keys and touches (also through andr and andr1), probes for terrain under rayPos to
 * switch between grounded and airborne clips, eases the body toward the slope normal and sets
 * drag. FixedUpdate applies turning and sideways sliding. These paths share the flags rolling,
 * jumping, mLR, liftKey and sideMovSpd, and hit2Die ends a run by handing the bones to physics and
 * reporting the loss to the controller.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class heroI : MonoBehaviour {

	private Transform myT;
	private GameObject sprunObj;
	public 	GameObject controller, GUIpoints;
	public
	bool standing, jumping, falling, turningR, turningL, rolling, jumpingEnd, pushing, rol, onGround, ready2move, air, gameEnd,  initial;
	public 	float dragMe, kmph;
	public int maxKMPH, forc;
	public Vector3 hitpass;
	public RaycastHit hit;
	public bool smoothRot;
	public Quaternion targetRot;
	public GameObject rayPos;
	private Transform rayPosTrf;

	public void Start() {
		myT = transform;
    	rayPosTrf = rayPos.transform;
		camH = GameObject.Find("CameraHero");
		tarPos = GameObject.Find("tarPos");
		air = false;
		controller = GameObject.Find("controller");
		GUIpoints =  GameObject.Find("GUIpoints");
        sprunObj = GameObject.Find("sprunObj");
        camHwin = GameObject.Find("camHwin");
		onGround = true;
		standing = true;
		jumping = false;
		falling = false;
		turningR = false;
		turningL = false;
		rolling = false;
		ready2move = false;
		gameEnd = false;
		initial =false;
		// Scaled time stops here, and InvokeRepeating runs on scaled time, so almost first fires
		// only once timeScale is raised again.
		Time.timeScale = 0;
		GetComponent<Animation>().CrossFade("land");
		InvokeRepeating("almost", 1, 0.5f);
    }

	public void almost() {
		// Spray particle size follows speed: at 35 units per second the minimum size is 0.5. kmph
		// is refreshed only every half second, so Update's drag check and snowBallI read this
		// sampled value.
		kmph = (GetComponent<Rigidbody>().velocity.magnitude);
		partL.minSize = partR.minSize = (kmph/70);
	}

	/// <summary>
	/// Any pt other than 1 to 4 leaves position and rotation untouched, but gravity is still
	/// switched on. Rotate adds its yaw to the current rotation rather than setting it.
	/// </summary>
	public void startPosition() {
		if(pt==1) {
			myT.position = new Vector3(7886, 1524, 9905);
			myT.Rotate(0,0,0);
		} if(pt == 2) {
			myT.position = new Vector3(4794, 1836, 6466);
			myT.Rotate(0,225,0);
		} if(pt == 3) {
			myT.position = new Vector3(10052, 3264, 5726);
			myT.Rotate(0,225,0);
		} if(pt == 4) {
			myT.position = new Vector3(11266, 2032, 9600);
			myT.Rotate(0,40,0);
		}
		GetComponent<Rigidbody>().useGravity = true;
	}

	public GameObject[] bones;
	public ParticleEmitter partL, partR;
	public int pt ;
	public GameObject snowExplo;
	/// <summary>
	/// Runs once per run, because both callers clear canMove right after it, so later touches or
	/// right-arrow presses do not repeat it.
	/// </summary>
	public void beginTouch() {
		arrowR.GetComponent<GUITexture>().enabled = true;
		arrowL.GetComponent<GUITexture>().enabled = true;
		swipeU.SetActive(false);
		swipeD.SetActive(false);
		controller.SendMessage("beginG");
		GetComponent<Rigidbody>().useGravity = true;
		GetComponent<Rigidbody>().isKinematic = false;
		GetComponent<AudioSource>().Play();
		controller.SendMessage("invokesF");
		controller.SendMessage("snd");
	}

	public bool stopTurn;
	public int trunSpd;
	public float sideMovSpd;

	public void rr() {
		if(!rolling && !jumping) {
			GetComponent<Animation>().CrossFade("right");
			var skiSS  = Instantiate (skiSideSnd, myT.position, myT.rotation) ;
			siding = false;
			Destroy(skiSS, 3);
		}
	}
	public void rrr() {	
		if(!rolling && !jumping) {
			GetComponent<Animation>().Play("stand");
			// Zeroing sideMovSpd makes the next turn's sideways slide in FixedUpdate ramp up again
			// from rest.
			sideMovSpd = 0;
			siding = false;
		}
	}

	public void ll() {
		if(!rolling && !jumping) {
			GetComponent<Animation>().CrossFade("left");
			var skiSS  = Instantiate (skiSideSnd, myT.position, myT.rotation) ;
			siding = false;
			Destroy(skiSS, 3);
		}
	}
	public void lll() {
		if(!rolling && !jumping) {
			GetComponent<Animation>().Play("stand");
			sideMovSpd = 0;
			siding = false;
		}
	}

	public void jumpFallEnd() {GetComponent<Animation>().Play("stand");}

	/// <summary>
	/// Replaces the whole velocity with 50 along the facing, which drops any fall or side speed.
	/// The drag set here lasts only until Update's speed check, which sets drag every frame.
	/// </summary>
	public void uu() {
		if(!rolling && !jumping) {
			pushing = true;
			GetComponent<Animation>().Play("push");
			GetComponent<Rigidbody>().drag = 0;
			GetComponent<Rigidbody>().velocity = myT.forward * 50;
		}
	}

	public void pushEnd() {
		pushing = false;
		GetComponent<Animation>().Play("stand");
	}

	/// <summary>
	/// rol lasts 0.3 s, and during that time Update lifts the body 25 units per second along its up
	/// axis, about 7.5 units in total. rolling stays true until the ground ray hits Terrain, so a
	/// press made before landing is ignored.
	/// </summary>
	public IEnumerator dd() {
		if(!rolling) {
			rolling = true;
			rol = true;
			yield return new WaitForSeconds (0.3f);
			rol = false;
		}
	}

	public void rollEndF() {
	}

	public GameObject tubeSnd, wronglandSnd, snowballHitSnd, cheeringSnd, landingSnd,jumpSnd, skiSideSnd, hitRockTree, beforeHmoves;
	public GameObject tarPos;
	public bool canMove;
	private Vector3 sprayPos;
	public int mLR;
	public GameObject lit1;
	private GameObject camH;
	private GameObject camHwin;
	public int tt;



	public void Update () {
		if(Input.GetKeyDown(KeyCode.RightArrow) && canMove == true) {
			beginTouch();
			canMove = false;
		}
		andr();
		andr1();
		if(rol == true )GetComponent<Rigidbody>().MovePosition(myT.position + myT.up*Time.deltaTime * 25);
		///////////// side move
		if(Input.GetKeyDown(KeyCode.RightArrow))rr();
		if(Input.GetKeyUp(KeyCode.RightArrow))rrr();
		if(Input.GetKeyDown(KeyCode.LeftArrow))ll();
		if(Input.GetKeyUp(KeyCode.LeftArrow))lll();
		/////////// kind of lifting up mechanism
		if(Physics.Raycast(rayPosTrf.position,-Vector3.up, out hit,0.5f, 1<<12)) {
			if(hit.collider.gameObject.name == "Terrain") {
				targetRot = Quaternion.FromToRotation(myT.up, hit.normal) * myT.rotation;
				onGround = true;
				if(rolling == true)rolling = false;

				if(jumping == true) {
					GetComponent<Animation>().Play("land");
					var landSS  = Instantiate (landingSnd, myT.position, myT.rotation) ;
					Destroy(landSS, 2);
					jumping = false;
				}
			}
		} else {
			// The jump clip and sound play only on the first frame without ground, because jumping
			// blocks repeats until the landing branch clears it.
			onGround = false;
			if(!jumping) {
				GetComponent<Animation>().Play("jump");
				var jumpSS  = Instantiate (jumpSnd, myT.position, myT.rotation) ;
				Destroy(jumpSS, 2);
				jumping = true;
			}
		if(rolling == true)GetComponent<Animation>().Play("turn");
		}
		// At a factor of 2.5 per second and 60 frames per second, each frame closes about 4% of
		// the remaining angle. targetRot changes only while grounded, so in the air the body keeps
		// easing toward the last slope.
		myT.rotation = Quaternion.Slerp(myT.rotation, targetRot, Time.deltaTime * 2.5f);
		// liftKey works as a timer. Releasing an arrow sets it to 1, and forc then pushes forward
		// every frame while the timer gains 2 per second. Past 10, about 4.5 seconds later, it
		// resets to 0.
		if(Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.RightArrow)) liftKey = 1;
		if(liftKey >= 1) {
			GetComponent<Rigidbody>().AddForce(myT.forward * forc);
			liftKey += 2 * Time.deltaTime;
			if(liftKey > 10) liftKey = 0;
		}
		if(!Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow) ) stopTurn = false;	

		if(kmph > maxKMPH) {
       	 	GetComponent<Rigidbody>().drag = 1;
		} else {
        	GetComponent<Rigidbody>().drag = 0;
		}

		if(Input.GetKeyDown(KeyCode.UpArrow))uu();
		if(Input.GetKeyDown(KeyCode.DownArrow))StartCoroutine(dd());
	}
	public bool siding;
	public void FixedUpdate () {		
		// The condition groups as (key held and not stopTurn) or mLR set by a touch on an arrow,
		// so touch turning needs no key. Inside FixedUpdate, Time.deltaTime returns the fixed
		// step.
		if(Input.GetKey(KeyCode.LeftArrow) && stopTurn == false || mLR == 2) {
			sideMovSpd += 5 * Time.deltaTime;
			myT.Rotate(Vector3.up * Time.deltaTime * -trunSpd);
			GetComponent<Rigidbody>().MovePosition(myT.position + myT.right*Time.deltaTime * -sideMovSpd);
		}
		if(Input.GetKey(KeyCode.RightArrow) && stopTurn == false || mLR == 1) {
			sideMovSpd +=  5 * Time.deltaTime;
			myT.Rotate(Vector3.up * Time.deltaTime * trunSpd);
			GetComponent<Rigidbody>().MovePosition(myT.position + myT.right*Time.deltaTime * sideMovSpd);
		}
		
		// sideMovSpd grows 5 per second, so about one second into a turn it passes 5 and clears
		// mLR, which ends a touch-driven turn. A held key keeps turning, and the speed keeps
		// growing until release calls rrr or lll.
		if(sideMovSpd >5) mLR =0;
	}

	public void fallEnd() {
		falling = false;
		standing = true;
	}
	public bool endJumpAni;
	public void endJump() {
		endJumpAni = true;
	}

    public void OnCollisionEnter(Collision collision) {
        // Touching an object named Tree1 removes the whole skier object, not only this component.
        if (collision.gameObject.name == "Tree1"){
        	Destroy(gameObject);
        }
    }

	public GameObject coins;
	/// <summary>
	/// Places five coins 2 units above the skier, scattered up to 0.2 units in x and z, and parents
	/// them to CameraHero so they move with it; each is then sent blst.
	/// </summary>
	public void spray() {
			sprayPos = myT.position;
			for(int i = 0; i < 5; i++) {
				float x  = Random.Range (sprayPos.x -0.2f, sprayPos.x + 0.2f);
				float z  = Random.Range (sprayPos.z - 0.2f, sprayPos.z + 0.2f);
				var coin  = Instantiate (coins, new Vector3 (x,sprayPos.y +2,z), Quaternion.identity) ;
				coin.transform.parent = camH.transform;
				coin.gameObject.SendMessage("blst");
			}
	}

	/// <summary>
	/// Makes the body kinematic and removes its audio source before bonesF takes over.
	/// </summary>
	public void hit2Die() {
		Instantiate (hitRockTree, myT.position, myT.rotation) ;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().useGravity = false;
		GetComponent<Rigidbody>().isKinematic = true;
		snowExplo.SetActive(true);
		Destroy(GetComponent<AudioSource>());
		StartCoroutine(bonesF());
	}
	//////// with swipe
	private	Vector2 fp;
	private	Vector2 lp;
	/// <summary>
	/// Disabling this component stops Update and FixedUpdate but not this coroutine. The 1.5 s wait
	/// therefore still completes, and loseF is sent before the component removes itself.
	/// </summary>
	public IEnumerator bonesF() {
		// The animation is destroyed so it no longer drives the bones once they are handed to
		// physics; Update, which plays its clips, stops with it.
		GetComponent<SphereCollider>().enabled = false;
		Destroy(GetComponent<Animation>());	
		enabled = false;
		for(int a = 0; a< bones.Length; a++ ) {
			bones[a].GetComponent<Rigidbody>().isKinematic = false;
			bones[a].GetComponent<Rigidbody>().useGravity = true;
			bones[a].GetComponent<CapsuleCollider>().enabled = true;
		}
		yield return new WaitForSeconds(1.5f);
		controller.SendMessage("loseF");
		Destroy(this);
	}



	public void andr1() {
		// All touches share fp and lp, so with several fingers the last touch processed sets them.
		// Screen y grows upward: a release more than 15 pixels below the start rolls through dd,
		// and one more than 12 above pushes through uu.
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Began) {
				fp = touch.position;
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Moved) {
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended) {
				if( (fp.y - lp.y) > 15) {
					StartCoroutine(dd());
				} else if((fp.y - lp.y) < -12) {
					uu();
				}
			}
		}
	}

	public GUITexture arrowR; 
	public GUITexture arrowL; 
	public Texture aRitR; 
	public Texture aRitG; 
	public Texture aRitB; 
	public Texture aLftR; 
	public Texture aLftG; 
	public Texture aLftB; 

	/// <summary>
	/// Touch form of the arrow keys. A touch starting on an arrow while grounded plays the side
	/// clip. Dragging over an arrow sets mLR for FixedUpdate (1 right, 2 left). Lifting off an
	/// arrow stands up, starts the liftKey push and clears mLR.
	/// </summary>
	public void andr() {
		if(Input.touches.Length <= 0) {
		} else {

			for(int i =0; i < Input.touchCount; i++) {
				if(Input.GetTouch(i).phase == TouchPhase.Began) {
					if(canMove == true) {
						beginTouch();
						canMove = false;
					}
				}

				if(Input.GetTouch(i).phase == TouchPhase.Began  && onGround == true) {
					if(arrowL.HitTest(Input.GetTouch(i).position )) ll();
					if(arrowR.HitTest(Input.GetTouch(i).position )) rr();
				}

				///// button hit test
				if(Input.GetTouch(i).phase == TouchPhase.Moved && onGround == true) {
					if(arrowR.HitTest(Input.GetTouch(i).position )) mLR = 1;
					if(arrowL.HitTest(Input.GetTouch(i).position )) mLR = 2;
				}
				///// button hit test
				if(Input.GetTouch(i).phase == TouchPhase.Ended) {
					if(arrowL.HitTest(Input.GetTouch(i).position )) {
						lll();
						liftKey = 1;
						mLR = 0;
					}

					if(arrowR.HitTest(Input.GetTouch(i).position )) {
						rrr();
						liftKey = 1;
						mLR = 0;
					}
				}			
			}
		}
	}
	/// <summary>
	/// redF, greenF and blueF each swap both arrows to a matching texture pair.
	/// </summary>
	public void redF () {
		arrowR.GetComponent<GUITexture>().texture = aRitR;
		arrowL.GetComponent<GUITexture>().texture = aLftR;
	}
	public void greenF () {
		arrowR.GetComponent<GUITexture>().texture = aRitG;
		arrowL.GetComponent<GUITexture>().texture = aLftG;
	}
	public void blueF () {
		arrowR.GetComponent<GUITexture>().texture = aRitB;
		arrowL.GetComponent<GUITexture>().texture = aLftB;
	}

	private float liftKey;
	public GameObject swipeD, swipeU; 
	public int swipeTrig;
	public bool trig;

	/// <summary>
	/// The clip speeds, set as the skier loads.
	/// </summary>
	public void Awake () {
 		// Awake runs before Start, so the land clip that Start crossfades already plays at 0.6.
 		GetComponent<Animation>()["stand"].speed = 0.2f;
	  	GetComponent<Animation>()["push"].speed = 0.5f;
	  	GetComponent<Animation>()["jump"].speed = 0.6f;
	  	GetComponent<Animation>()["land"].speed = 0.6f;
	  	GetComponent<Animation>()["turn"].speed = 0.4f;
	  	GetComponent<Animation>()["win"].speed = 0.2f;
	  	GetComponent<Animation>()["right"].speed = 2;
	  	GetComponent<Animation>()["left"].speed = 2;
    }
}
