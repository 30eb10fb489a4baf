/*
 * Spins the dashboard about its vertical axis when dragged by touch. Start sets a 25-degree
 * starting yaw. Each frame, the moving touch's horizontal delta, scaled by frame time and
 * rotationSpeed, is added to rotationX. When the touch ends or is cancelled, the input is zeroed.
 */
using UnityEngine;

[System.Serializable]
public class dashBoardRot : MonoBehaviour {
	
		private object rightFingerID ;
	private Vector2 rightFingerInput ;
	private float rotationX;
	
	public float rotationSpeed ;

	public void Start()
	{
		rotationSpeed = 20;
    	Vector3 rot = transform.localEulerAngles;
    	rot.y = 25;
    	transform.localEulerAngles = rot;
	}
    public void Update()
    {
        androidFF();
    }

    public void androidFF()
    {
        

        foreach (Touch  touch in Input.touches)
        {
            if (touch.phase == TouchPhase.Moved)
            {
                // movement
                rightFingerInput = touch.deltaPosition * Time.deltaTime;
            }
            else
            {
                if (touch.phase == TouchPhase.Ended
                || touch.phase == TouchPhase.Canceled)
                {
                    // stop moving
                    rightFingerInput = Vector2.zero;
                }
            }
        }

        // A finger resting without moving leaves rightFingerInput at its last value, so the
        // rotation keeps going until the touch ends.
        rotationX += (rightFingerInput.x * rotationSpeed);
        // A Slerp factor of 5 clamps to 1, so the rotation snaps straight to rotationX.
        transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.Euler(0, rotationX, 0), 5);
    } 
}
