using UnityEngine;

/// <summary>
/// Roadster's race camera, enabled by camScreenplyR when the intro flight ends: eases to a point
/// distance behind and height above the target and looks at it.
/// </summary>
public class SmoothFollowR : MonoBehaviour
{
	public Transform target;
	public float distance = 6;
	public float height = 2.5f;
	public float damping = 3;

	public void LateUpdate ()
	{
		Vector3 wantedPos = target.position - target.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp(transform.position, wantedPos, Time.deltaTime * damping);
		transform.LookAt(target);
	}
}
