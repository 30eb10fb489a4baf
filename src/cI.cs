using System;
using UnityEngine;

[System.Serializable]
public class cI : MonoBehaviour
{
    public void Update()
    {
        if (Input.touchCount > 0)
        {
            var thisX = Input.GetTouch(0).position.x;
            Vector3 pos;
            RaycastHit hit;
            Ray ray;
            Vector3 e;
            Touch touch;
            Touch touch2 = Input.GetTouch(0);
            Vector2 thisY = touch2.position;
            // Depth 5 gives a point 5 units in front of the camera, where the dragged object is
            // placed.
            pos = new Vector3(thisX, thisY.y, 5);
            hit = default(RaycastHit);
            ray = Camera.main.ScreenPointToRay(pos);
            e = default(Vector3);
            touch = default(Touch);
            touch = Input.GetTouch(0);
            // Only objects under the first touch move; other touches are ignored.
            if (Physics.Raycast(ray, out hit, Mathf.Infinity) && hit.rigidbody != null)
                if ((touch.phase == TouchPhase.Stationary) || (touch.phase == TouchPhase.Moved))
                {
                    e = Camera.main.ScreenToWorldPoint(pos);
                    // Only a collider with a Rigidbody is moved; the ground and other static colliders stay.
                    hit.rigidbody.transform.position = e;
                }
        }
    }
}
