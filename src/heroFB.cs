/*
 * Ties the pointer to the player's rods. Each frame it places itself under the mouse at depth p
 * and moves the mover object up or down while the mouse moves vertically. A click that hits a
 * collider tagged rodHro moves mover onto that rod and parents the rod to it, so the rod rides
 * along until the button is released. LateUpdate then pins z to -0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class heroFB : UnityEngine.MonoBehaviour
{
    public virtual void LateUpdate()
    {
        // LateUpdate runs after Update's ScreenToWorldPoint placement, so this z value is the one
        // that sticks for the frame.
        var _d = myT.position;
        _d.z = -0.5f;
        myT.position = _d;
    }

    public Transform myT;

    public GameObject interScene;

    public int scene;

    public GameObject controller;

    public RaycastHit hit;

    public Ray ray;

    private Vector3 fwd;

    public GameObject pickedObj;

    public bool night;

    public GameObject rod;

    public Vector3 defRodPos;

    public AudioClip pick;

    public float p;

    public int a;

    public GameObject mover;

    public bool halt;

    public Vector3 pos;

    public Vector2 lastMousePosition;

    public Vector2 mouseDelta;

    public int test;

    public virtual void Start()
    {
        myT = transform;
        night = false;
        mover = GameObject.Find("mover");
        controller = GameObject.Find("controller");
        halt = false;
        lastMousePosition = Input.mousePosition;
        myT = transform;
    }

    public int t;

    private Vector2 fp;

    private Vector2 lp;

    public float touchTime;

    public float dragDistance;

    public bool swipeUp;

    public virtual void Update()
    {
        // The first frame compares against the position stored in Start, and each later frame
        // compares against the previous frame's position.
        mouseDelta = (Vector2)(Input.mousePosition - (Vector3)lastMousePosition);
        lastMousePosition = Input.mousePosition;

        if (mouseDelta.x > 0)
        {
            test = 1;
        }
        else if (mouseDelta.x < 0)
        {
            test = 2;
        }

        // Vertical checks come after the horizontal ones, so a vertical move overwrites test.
        if (mouseDelta.y > 0)
        {
            test = 3;
            // The step is a fixed 4 units per second whatever the size of the mouse move; only the
            // sign of the delta matters.
            var _e = mover.transform.position;
            _e.y = mover.transform.position.y + (4 * Time.deltaTime);
            mover.transform.position = _e;
        }
        else if (mouseDelta.y < 0)
        {
            test = 4;
            var _h = mover.transform.position;
            _h.y = mover.transform.position.y - (4 * Time.deltaTime);
            mover.transform.position = _h;
        }

        fwd = transform.TransformDirection(Vector3.forward);
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        Debug.DrawRay(transform.position, fwd * 12, Color.green);
        // p is the distance from the camera at which the screen point is turned into a world
        // point.
        myT.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, p));

        // Because && short-circuits, hit is read only after Raycast has returned true.
        if ((Input.GetMouseButtonDown(0)) && (Physics.Raycast(ray, out hit)) && (hit.transform.tag == "rodHro"))
        {
            rod = hit.transform.gameObject;
            // mover jumps onto the rod before parenting, so the rod sits at mover's origin and
            // follows its y moves exactly.
            mover.transform.position = hit.transform.position;
            rod.transform.parent = mover.transform;
        }

        if ((Input.GetMouseButtonUp(0)))
        {
            // rod keeps the last picked rod after release, so later releases just unparent it
            // again.
            if (rod != null)
            {
                rod.transform.parent = null;
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if ((other.gameObject.name == "bee"))
        {
        }
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if ((other.gameObject.name == "step"))
        {
        }
    }

    public virtual void Main()
    {
    }
}
