using UnityEngine;

/// <summary>
/// Freerun's "cam": eases to a point distance behind and height above the hero and looks at it.
/// heroE sets getClose when the hero falls, and the camera closes in to a third of both.
/// </summary>
public class SmoothFollowE : MonoBehaviour
{
	public Transform target;
	public float distance = 6;
	public float height = 3;
	public float damping = 3;
	public bool getClose;

	public void LateUpdate ()
	{
		float d = distance;
		float h = height;
		if (getClose)
		{
			d = distance / 3;
			h = height / 3;
		}
		Vector3 wantedPos = target.position - target.forward * d + Vector3.up * h;
		transform.position = Vector3.Lerp(transform.position, wantedPos, Time.deltaTime * damping);
		transform.LookAt(target);
	}
}
