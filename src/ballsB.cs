using UnityEngine;

/// <summary>
/// On "ballsP": lowers the whole grid toward the bottom (-z) at spd units per second.
/// colliderApplierBtmB removes it once a ball reaches the bottom.
/// </summary>
public class ballsB : MonoBehaviour
{
	public float spd;

	public void Update ()
	{
		transform.Translate(0, 0, -spd * Time.deltaTime);
	}
}
