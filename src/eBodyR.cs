/*
 * Drives a computer-controlled car along waypoints taken from the children of ways. Each physics
 * step it steers toward the current waypoint and scales rear-wheel torque by how far ahead that
 * waypoint lies. It moves to the next waypoint once within 40 units. Trigger zones change the
 * engine torque, and reaching the lap trigger late in the course sends loseF to the controller
 * object.
 */
using System;
using UnityEngine;

[Serializable]
public class eBodyR : MonoBehaviour {
    public Transform myTransform;
    public float rdm;
    public int rdmInt;
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider backLeftWheel;
    public WheelCollider backRightWheel;
    public GameObject ways;
    public GameObject[] waypoint;
    public int currentWaypoint;
    private Vector3 currentWayPnt;
    public int siding;
    public float inputSteer;
    public float inputTorque;
    public float EngineTorque;
    public float EngineRPM;
    public bool slow;
    public GameObject stopWatch;
    public GameObject countDown;
    public bool playing;
    public GameObject trackMap;
    public int drag = 200;
    public int ht;

    /// <summary>
    /// These defaults hold only until Start, which raises EngineTorque to 900.
    /// </summary>
    public eBodyR () {
        inputTorque = 1;
        EngineTorque = 325;
    }

    public void Start () {
        // centerOfMass is a struct property, so it is copied, lowered to y -1.5 and assigned back
        // to keep the car from tipping.
        var temp = GetComponent<Rigidbody>().centerOfMass;
        temp.y = -1.5f;
        GetComponent<Rigidbody>().centerOfMass = temp;
        EngineTorque = 900;
        myTransform = transform;
        countDown = GameObject.Find ("countDown");
        playing = false;
        stopWatch = GameObject.Find ("stopWatch");
        wayF ();
    }

    /// <summary>
    /// waypoint must already hold at least as many slots as ways has children, or the copy fails
    /// with an index error.
    /// </summary>
    public void wayF () {
        for (var i = 0; i < ways.transform.childCount; i++)
        waypoint[i] = ways.transform.GetChild (i).gameObject;
    }

    public void FixedUpdate () {
        // The waypoint is taken at the car's own height and turned into local space, so x is
        // sideways offset and z is distance ahead.
        var point = myTransform.InverseTransformPoint (new Vector3 (waypoint[currentWaypoint].transform.position.x,myTransform.position.y,waypoint[currentWaypoint].transform.position.z));
        // For point (3,0,4), magnitude 5 gives steer 0.6, and torque becomes 0.8 - 0.6 = 0.2, so
        // sharper turns get less drive.
        inputSteer = point.x/point.magnitude;
        // A waypoint exactly beside the car gives |steer| = 1, and that case gets zero torque.
        if (Mathf.Abs(inputSteer)<1)
        inputTorque = point.z/point.magnitude - Mathf.Abs(inputSteer);
        else
        inputTorque = 0;
        if (point.magnitude < 40 && currentWaypoint < waypoint.Length-1) {
            // Advancing within 40 units never wraps; the index stops at the last waypoint.
            currentWaypoint++;
        }
        FrontLeftWheel.steerAngle = 10*inputSteer;
        FrontRightWheel.steerAngle = 10*inputSteer;
        EngineRPM = (backLeftWheel.rpm+backRightWheel.rpm)/2;
        // When the rear wheels are almost still, the car is turned on the flat plane to face the
        // waypoint, so it can start off in the right direction.
        if (EngineRPM < 50) {
            currentWayPnt = waypoint[currentWaypoint].transform.position;
            myTransform.LookAt(new Vector3(currentWayPnt.x,myTransform.position.y,currentWayPnt.z));
        }
        // Above an average rear-wheel rpm of 700, drive torque is cut, which caps the car's speed.
        if(EngineRPM < +700) {
            backLeftWheel.motorTorque = EngineTorque*inputTorque;
            backRightWheel.motorTorque = EngineTorque*inputTorque;
        }
        else {
            backLeftWheel.motorTorque = 0;
            backRightWheel.motorTorque = 0;
        }
    }

    public void rdmFun () {
    }
    public void Update () {}

    public void OnTriggerEnter (Collider other) {
        if (other.gameObject.name == "slow1") {
            // The integer Range excludes its upper bound, so pick is 0, 1 or 2.
            var pick = UnityEngine.Random.Range (0,3);
            if (pick == 0)
            EngineTorque = 450;
            if (pick == 1)
            EngineTorque = 550;
            if (pick == 2)
            EngineTorque = 650;
        }
        if (other.gameObject.name == "slow2")
        EngineTorque = 700;
        // A mud road resets the car's rotation to a 5 degree yaw and counts each entry in ht.
        if (other.name=="mudRoad") {
            transform.eulerAngles=Vector3.zero;
            transform.eulerAngles=new Vector3(0,5,0);
            ht++;
        }
        // The lap trigger only counts past waypoint 140, so crossing it early in the lap does
        // nothing.
        if (other.gameObject.name=="LapTrigger" && currentWaypoint >140) {
            var controller = GameObject.Find ("controller");
            controller.SendMessage ("loseF");
        }
    }

    public void Main () {}
}
