using System;
using UnityEngine;

/// <summary>
/// Drag control: the hero follows the finger only after a touch first lands on the hero collider,
/// and it keeps following until that touch ends.
/// </summary>
[System.Serializable]
public class heroTouchW : MonoBehaviour
{


	public float d;
	public bool touched;

	public virtual void  FixedUpdate()
	{
		bool fi = true;
		if (Input.touchCount > 0)
		{
			// d is the camera distance used by ScreenToWorldPoint, so it has to match the
			// camera-to-play-plane distance.
			Vector3 xo = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, d);
			RaycastHit hit = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(xo);
			Vector3 wtx = default(Vector3);
			Touch tahc = default(Touch);
			tahc = Input.GetTouch(0);
			if (Physics.Raycast(ray, out hit, float.PositiveInfinity))
			{
				Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.down) * 5, Color.green);
				if (tahc.phase == TouchPhase.Stationary || tahc.phase == TouchPhase.Moved)
				{
					wtx = Camera.main.ScreenToWorldPoint(xo);
					if (hit.collider.name == "hero")
					{
						touched = true;
					}
					if (touched == fi)
					{
						transform.position = wtx;
						int y = 0;
						Vector3 pos = transform.position;
						// Dragging keeps the hero on the y = 0 plane.
						pos.y = y;
						transform.position = pos;
					}
				}
			}
			if (tahc.phase == TouchPhase.Ended || tahc.phase == TouchPhase.Canceled)
			{
				touched = false;
			}
		}
		// Arrow keys replace the velocity rather than adding to it; the last pressed key in this
		// order wins.
		if (Input.GetKey(KeyCode.RightArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.right * 1;
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.right * -1;
		}
		if (Input.GetKey(KeyCode.UpArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.forward * 1;
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.forward * -1;
		}
	}

	/// <summary>
	/// Runs after every move so x always ends the frame between -2.5 and 2.5.
	/// </summary>
	public virtual void  LateUpdate()
	{
		if (transform.position.x > 2.5f)
		{
			float x = 2.5f;
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
		}
		if (transform.position.x < -2.5f)
		{
			float x = -2.5f;
			Vector3 pos = transform.position;
			pos.x = x;
			transform.position = pos;
		}
	}

	public virtual void Main()
	{
	}
}
