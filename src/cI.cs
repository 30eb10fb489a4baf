/*
 * Drags physics objects with one finger. Every frame that has a touch, it casts a ray from the
 * first touch. If the ray hits a Rigidbody and the touch is held or moving, that body's transform
 * jumps to the touch point 5 units in front of the main camera.
 */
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
            RaycastHit hit;
            var thisY = Input.GetTouch(0).position.y;
            // ScreenPointToRay ignores z, but ScreenToWorldPoint uses it as the distance from the
            // camera. Dragged objects therefore sit on a plane 5 units out.
            Vector3 pos = new Vector3(thisX, thisY, 5);
            Ray ray = Camera.main.ScreenPointToRay(pos);
            Touch touch = Input.GetTouch(0);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity) && hit.rigidbody != null)
                if ((touch.phase == TouchPhase.Stationary) || (touch.phase == TouchPhase.Moved))
                {
                    Vector3 worldPos = Camera.main.ScreenToWorldPoint(pos);
                    // Only a collider with a Rigidbody is moved; the ground and other static colliders stay.
                    hit.rigidbody.transform.position = worldPos;
                }
        }
    }
}
