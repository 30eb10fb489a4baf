/*
 * Moves its object along local x at 5 units per second, reversing when world x passes ±8, or ±20
 * when barPos is set.
 */
using UnityEngine;

[System.Serializable]
public class lightningPosE : MonoBehaviour
{
	public int spd;
	public bool barPos;
	public Transform myT;
	public virtual void Start()
	{
		myT = this.transform;
		spd = 5;
	}

	public virtual void Update()
	{
		myT.Translate(spd * Time.deltaTime, 0, 0);
		if (barPos == false)
		{
			if (myT.position.x > 8)
			{
				spd = -5;
			}
			if (myT.position.x < -8)
			{
				spd = 5;
			}
		}
		if (barPos)
		{
			if (myT.position.x > 20)
			{
				spd = -5;
			}
			if (myT.position.x < -20)
			{
				spd = 5;
			}
		}
	}

	public virtual void Main()
	{
	}
}
