/// <summary>
/// Drives a player car with four wheel colliders, from the arrow keys or from the Dn/Up methods.
/// Both inputs set the same four direction flags, which FixedUpdate turns into rear-wheel torque
/// and front-wheel steering. Update casts a short ray down under the car to tell track from other
/// ground, and on an "outOfTrack" hit it puts the car back to the pose that lastPosF saves every
/// three seconds. FixedUpdate also moves currentWaypoint along the array that wayF fills, and
/// OnTriggerEnter reads that index at "LapTrigger" to count laps and finally call endF. Other
/// trigger hits spawn sound objects or toggle a wrong-way text.
/// </summary>
[System.Serializable]
public class heroR : UnityEngine.MonoBehaviour {
    private UnityEngine.Transform myTransform;
    public UnityEngine.WheelCollider FrontLeftWheel;
    public UnityEngine.WheelCollider FrontRightWheel;
    public UnityEngine.WheelCollider BackLeftWheel;
    public UnityEngine.WheelCollider BackRightWheel;
    /// <summary>
    /// Set by Update from the ground ray: true only while the hit object is named "Track", and left
    /// as it was when the ray hits nothing within 2 units.
    /// </summary>
    public bool onRoad;
    public float EngineTorque;
    public float EngineRPM;
    /// <summary>
    /// Rigidbody speed times soundPitch, recomputed every physics step; it is used as the audio
    /// pitch and as the drag threshold, so its scale depends on soundPitch.
    /// </summary>
    public float kmph;
    public float soundPitch;
    public UnityEngine.GameObject ways;
    /// <summary>
    /// Must already have at least as many slots as ways has children, because wayF writes into it
    /// by index and never resizes it.
    /// </summary>
    public UnityEngine.GameObject[] waypoint;
    /// <summary>
    /// Only ever rises, stops at waypoint.Length - 1, and is compared against 60 and 140 at the lap
    /// trigger.
    /// </summary>
    public int currentWaypoint;
    public int lap;
    /// <summary>
    /// Respawn pose written by lastPosF; it stays at zero until the first call, 3 s after Start.
    /// </summary>
    private UnityEngine.Vector3 lastPos;
    private UnityEngine.Vector3 lastRot;
    private UnityEngine.GameObject controller;
    public UnityEngine.GameObject wrongWayText;
    /// <summary>
    /// Whole degrees between a wrong-way trigger's forward and the car's forward, set on entering
    /// that trigger.
    /// </summary>
    private int angle;
    private UnityEngine.GameObject taillightL;
    private UnityEngine.GameObject taillightR;
    public UnityEngine.GameObject crowdSnd;
    public UnityEngine.GameObject finallapSND;
    public UnityEngine.GameObject endSnd;
    public UnityEngine.GameObject crashSND;
    public UnityEngine.RaycastHit hit;
    /// <summary>
    /// These four flags are shared by the key handling in Update and by the Dn/Up methods, and only
    /// FixedUpdate reads them.
    /// </summary>
    public bool goFront;
    public bool goBack;
    public bool goRight;
    public bool goLeft;
    private UnityEngine.GameObject bodyY;
    private UnityEngine.GameObject bodyR;
    private UnityEngine.GameObject bodyB;
    public heroR() {
    }
    public virtual void Start() {
        this.lap = 1;
        // Only y is overwritten, so x and z keep the Rigidbody's computed centre. Lowering it to
        // -1.5 makes the car harder to roll.
        // centerOfMass is a struct copy, so the edited value must be assigned back to the
        // Rigidbody.
        UnityEngine.Vector3 centerOfMass = this.GetComponent<UnityEngine.Rigidbody>().centerOfMass;
        centerOfMass.y = -1.5f;
        this.GetComponent<UnityEngine.Rigidbody>().centerOfMass = centerOfMass;
        // These lookups go by object name, so the scene must contain objects with exactly these
        // names for the later light, mesh and SendMessage calls to work.
        this.controller = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("controller"));
        this.bodyY = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("bodyY"));
        this.bodyR = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("bodyR"));
        this.bodyB = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("bodyB"));
        this.taillightL = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("taillightL"));
        this.taillightR = (UnityEngine.GameObject)(UnityEngine.GameObject.Find("taillightR"));
        this.myTransform = this.transform;
        // The first call to almost comes after 8 s and then every 0.5 s.
        base.InvokeRepeating("almost", 8, 0.5f);
        // The first snapshot is taken 3 s after Start and then every 3 s, so a reset returns the
        // car to where it was up to 3 s earlier.
        base.InvokeRepeating("lastPosF", 3, 3);
        // Must run before the first FixedUpdate, which indexes waypoint at once.
        this.wayF();
    }
    public virtual void lastPosF() {
        this.lastPos = (UnityEngine.Vector3)(this.myTransform.position);
        this.lastRot = (UnityEngine.Vector3)(this.myTransform.rotation.eulerAngles);
    }
    /// <summary>
    /// Copies the children of ways in hierarchy order, so that order is the route order; for
    /// example, 150 children fill waypoint[0] to waypoint[149].
    /// </summary>
    public virtual void wayF() {
        int childCount = ((int)this.ways.transform.childCount);
        for (int i = 0;i < childCount;i++) this.waypoint[i] = (UnityEngine.GameObject)(((UnityEngine.Component)(UnityEngine.Transform)this.ways.transform.GetChild(i)).gameObject);
    }
    public virtual void almost() {
    }
    /// <summary>
    /// Turns both taillight lights on while reversing; tailFF turns them off again.
    /// </summary>
    public virtual void tailF() {
        ((UnityEngine.Behaviour)this.taillightL.GetComponent<UnityEngine.Light>()).enabled = true;
        ((UnityEngine.Behaviour)this.taillightR.GetComponent<UnityEngine.Light>()).enabled = true;
    }
    public virtual void tailFF() {
        ((UnityEngine.Behaviour)this.taillightL.GetComponent<UnityEngine.Light>()).enabled = false;
        ((UnityEngine.Behaviour)this.taillightR.GetComponent<UnityEngine.Light>()).enabled = false;
    }
    public virtual void Update() {
        // Each flag follows its key between the press and release events.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.UpArrow)) this.goFront = true;
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.UpArrow)) this.goFront = false;
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.DownArrow)) {
            this.goBack = true;
            this.tailF();
        }
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.DownArrow)) {
            this.goBack = false;
            this.tailFF();
        }
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.LeftArrow)) this.goLeft = true;
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.LeftArrow)) this.goLeft = false;
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.RightArrow)) this.goRight = true;
        if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.RightArrow)) this.goRight = false;
        // The car's local down in world space, so the ray tilts with the car.
        UnityEngine.Vector3 fwd = (UnityEngine.Vector3)(this.myTransform.TransformDirection((UnityEngine.Vector3)(UnityEngine.Vector3.down)));
        // A hit counts only within 2 units, so while the car is in the air neither onRoad nor the
        // pose is changed.
        if (UnityEngine.Physics.Raycast((UnityEngine.Vector3)(this.myTransform.position), (UnityEngine.Vector3)(fwd), out hit, (float)(2))) {
            UnityEngine.Debug.DrawRay((UnityEngine.Vector3)(this.myTransform.position), (UnityEngine.Vector3)(fwd * (float)(5)), (UnityEngine.Color)(UnityEngine.Color.red));
            if (((UnityEngine.Object)((UnityEngine.Component)this.hit.collider).gameObject).name == "outOfTrack") {
                // Puts back both position and rotation from the last lastPosF snapshot.
                this.myTransform.position = (UnityEngine.Vector3)(this.lastPos);
                this.myTransform.rotation = (UnityEngine.Quaternion)(UnityEngine.Quaternion.Euler(this.lastRot));
            }
            if (((UnityEngine.Object)((UnityEngine.Component)this.hit.collider).gameObject).name == "Track") this.onRoad = true; else this.onRoad = false;
        }
    }
    public virtual void FixedUpdate() {
        // Example: at 20 m/s with soundPitch 0.1, kmph is 2, which sets the pitch to 2 and, being
        // at most 6, sets the drag to 0.
        this.kmph = this.GetComponent<UnityEngine.Rigidbody>().velocity.magnitude * this.soundPitch;
        this.GetComponent<UnityEngine.AudioSource>().pitch = this.kmph;
        if (!(this.kmph <= 6)) this.GetComponent<UnityEngine.Rigidbody>().drag = 0.1f; else this.GetComponent<UnityEngine.Rigidbody>().drag = 0;
        // goBack is checked after goFront, so with both held the rear wheels get -EngineTorque.
        if (this.goFront) this.BackLeftWheel.motorTorque = (float)(this.BackRightWheel.motorTorque = (float)(this.EngineTorque));
        if (this.goBack) this.BackLeftWheel.motorTorque = (float)(this.BackRightWheel.motorTorque = (float)(-this.EngineTorque));
        if (!this.goFront && !this.goBack) this.BackLeftWheel.motorTorque = (float)(this.BackRightWheel.motorTorque = (float)(0));
        // Positive angles steer right; goLeft is checked last, so with both held the car steers at
        // -25.
        if (this.goRight) this.FrontRightWheel.steerAngle = (float)(this.FrontLeftWheel.steerAngle = (float)(25));
        if (this.goLeft) this.FrontRightWheel.steerAngle = (float)(this.FrontLeftWheel.steerAngle = (float)(-25));
        if (!this.goRight && !this.goLeft) this.FrontRightWheel.steerAngle = (float)(this.FrontLeftWheel.steerAngle = (float)(0));
        // The waypoint is raised or lowered to the car's height before it is converted into the
        // car's local space, so a height difference between them does not add to the distance.
        UnityEngine.Vector3 relativeWaypointPosition = (UnityEngine.Vector3)(this.myTransform.InverseTransformPoint((UnityEngine.Vector3)(new UnityEngine.Vector3(this.waypoint[this.currentWaypoint].transform.position.x, this.myTransform.position.y, this.waypoint[this.currentWaypoint].transform.position.z))));
        // Advances at most one waypoint per physics step once within 40 units; with 150 waypoints
        // the index stops at 149.
        if (!(relativeWaypointPosition.magnitude >= 40) && this.currentWaypoint < this.waypoint.Length - 1) this.currentWaypoint++;
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if (((UnityEngine.Component)other).gameObject.tag == "tagcollisionSparks") UnityEngine.Object.Instantiate((UnityEngine.Object)(this.crashSND), (UnityEngine.Vector3)(this.myTransform.position), (UnityEngine.Quaternion)(this.myTransform.rotation));
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "crowd1sndTrigger" || ((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "crowd2sndTrigger" || ((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "crowd3sndTrigger") UnityEngine.Object.Instantiate((UnityEngine.Object)(this.crowdSnd), (UnityEngine.Vector3)(this.myTransform.position), (UnityEngine.Quaternion)(this.myTransform.rotation));
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "LapTrigger") {
            // Requiring index 60 or more keeps a crossing early in the lap from counting.
            if (this.currentWaypoint > 60 && this.lap == 1) {
                this.lap++;
                UnityEngine.Object.Instantiate((UnityEngine.Object)(this.finallapSND), (UnityEngine.Vector3)(this.myTransform.position), (UnityEngine.Quaternion)(this.myTransform.rotation));
            }
            // This runs in the same call as the check above, so if the index is already past 140
            // while on lap 1, lap becomes 2 and endF runs on the same crossing; otherwise, for
            // example, lap goes to 2 at index 65 and endF runs at a later crossing at index 145.
            if (this.currentWaypoint > 140 && this.lap == 2) this.endF();
        }
        if (((UnityEngine.Object)other).name == "wrongTrigger") {
            this.angle = ((int)UnityEngine.Vector3.Angle((UnityEngine.Vector3)(((UnityEngine.Component)other).transform.forward), (UnityEngine.Vector3)(this.myTransform.forward)));
            // The text shows when the car faces 135 degrees or more away from the trigger's
            // forward and hides otherwise; it changes only when such a trigger is entered.
            if (this.angle >= 135) ((UnityEngine.Behaviour)this.wrongWayText.GetComponent<UnityEngine.UI.Text>()).enabled = true; else ((UnityEngine.Behaviour)this.wrongWayText.GetComponent<UnityEngine.UI.Text>()).enabled = false;
        }
    }
    public virtual void endF() {
        UnityEngine.Object.Instantiate((UnityEngine.Object)(this.endSnd), (UnityEngine.Vector3)(this.myTransform.position), (UnityEngine.Quaternion)(this.myTransform.rotation));
        // SendMessage calls "winF" on the controller object by name.
        this.controller.SendMessage("winF");
        // Destroys only this component, not the car, so driving and lap checks stop; lapNoR checks
        // whether this component is still there.
        UnityEngine.Object.Destroy((UnityEngine.Object)(this));
    }
    public virtual void OnTriggerExit(UnityEngine.Collider other) {
        if (((UnityEngine.Object)((UnityEngine.Component)other).gameObject).name == "LapTrigger") {
        }
    }
    /// <summary>
    /// FrontDn through RightUp give the same results as pressing and releasing the arrow keys, so
    /// other input can drive the car; a flag set here stays set until the matching Up method runs
    /// or that key is released.
    /// </summary>
    public virtual void FrontDn() {
        this.goFront = true;
    }
    public virtual void BackDn() {
        this.goBack = true;
        this.tailF();
    }
    public virtual void LeftDn() {
        this.goLeft = true;
    }
    public virtual void RightDn() {
        this.goRight = true;
    }
    public virtual void FrontUp() {
        this.goFront = false;
    }
    public virtual void BackUp() {
        this.goBack = false;
        this.tailFF();
    }
    public virtual void LeftUp() {
        this.goLeft = false;
    }
    public virtual void RightUp() {
        this.goRight = false;
    }
    /// <summary>
    /// Shows one of the three body meshes and hides the other two, as bodyRF and bodyBF do for
    /// their colours, then calls strt.
    /// </summary>
    public virtual void bodyYF() {
        ((UnityEngine.Renderer)this.bodyY.GetComponent<UnityEngine.MeshRenderer>()).enabled = true;
        ((UnityEngine.Renderer)this.bodyR.GetComponent<UnityEngine.MeshRenderer>()).enabled = false;
        ((UnityEngine.Renderer)this.bodyB.GetComponent<UnityEngine.MeshRenderer>()).enabled = false;
        this.strt();
    }
    public virtual void bodyRF() {
        ((UnityEngine.Renderer)this.bodyY.GetComponent<UnityEngine.MeshRenderer>()).enabled = false;
        ((UnityEngine.Renderer)this.bodyR.GetComponent<UnityEngine.MeshRenderer>()).enabled = true;
        ((UnityEngine.Renderer)this.bodyB.GetComponent<UnityEngine.MeshRenderer>()).enabled = false;
        this.strt();
    }
    public virtual void bodyBF() {
        ((UnityEngine.Renderer)this.bodyY.GetComponent<UnityEngine.MeshRenderer>()).enabled = false;
        ((UnityEngine.Renderer)this.bodyR.GetComponent<UnityEngine.MeshRenderer>()).enabled = false;
        ((UnityEngine.Renderer)this.bodyB.GetComponent<UnityEngine.MeshRenderer>()).enabled = true;
        this.strt();
    }
    public virtual void strt() {
    }
    public virtual void Main() {
    }
}
