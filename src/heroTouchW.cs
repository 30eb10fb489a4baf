/*
 * Moves the hero by dragging a finger or with the arrow keys. Then it keeps the hero's x within
 * ±2.5.
 */
using System;
using UnityEngine;

[System.Serializable]
public class heroTouchW : MonoBehaviour
{


	public float d;
	public bool touched;

	public virtual void  FixedUpdate()
	{
		if (Input.touchCount > 0)
		{
			// d gives the depth for ScreenToWorldPoint, so the drag follows a plane at that
			// distance from the camera.
			Vector3 touchPos = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, d);
			RaycastHit hit = default(RaycastHit);
			Ray ray = Camera.main.ScreenPointToRay(touchPos);
			Touch touch = Input.GetTouch(0);
			if (Physics.Raycast(ray, out hit, float.PositiveInfinity))
			{
				Debug.DrawRay(transform.position, transform.TransformDirection(Vector3.down) * 5, Color.green);
				if (touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved)
				{
					Vector3 worldPos = Camera.main.ScreenToWorldPoint(touchPos);
					// touched latches once the ray hits the hero. After that the hero follows the
					// finger wherever the ray lands, until the touch ends.
					if (hit.collider.name == "hero")
					{
						touched = true;
					}
					if (touched)
					{
						transform.position = worldPos;
						Vector3 pos = transform.position;
						// The dragged position is flattened to y = 0.
						pos.y = 0;
						transform.position = pos;
					}
				}
			}
			// This check sits outside the raycast, so lifting the finger anywhere releases the
			// hero.
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				touched = false;
			}
		}
		if (Input.GetKey(KeyCode.RightArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.right * 1;
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.right * -1;
		}
		// Each key overwrites the velocity. When keys are combined, the last one checked wins. For
		// example, Right and Up together give forward motion.
		if (Input.GetKey(KeyCode.UpArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.forward * 1;
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			GetComponent<Rigidbody>().velocity = transform.forward * -1;
		}
	}

	public virtual void  LateUpdate()
	{
		// Running in LateUpdate, the clamp applies after both touch and key movement for the
		// frame.
		if (transform.position.x > 2.5f)
		{
			Vector3 pos = transform.position;
			pos.x = 2.5f;
			transform.position = pos;
		}
		if (transform.position.x < -2.5f)
		{
			Vector3 pos = transform.position;
			pos.x = -2.5f;
			transform.position = pos;
		}
	}

	public virtual void Main()
	{
	}
}
