/*
 * Makes this object follow tarPos each frame and turn smoothly toward tarRot until win is set.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class flowSKI : MonoBehaviour
{
	public Quaternion targetRot;

	public GameObject tarPos;

	public GameObject tarRot;

	public float smt;

	public float smtPos;

	public bool win;

	public virtual void Start()
	{
	}

	/// <summary>
	/// LateUpdate runs after Update, so the targets have already moved this frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (!win)
		{
			transform.position = tarPos.transform.position;
			targetRot = Quaternion.LookRotation(tarRot.transform.position - transform.position);
			// The blend is deltaTime × smt, so a larger smt turns faster.
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRot, Time.deltaTime * smt);
		}
	}

	public virtual void Main()
	{
	}
}
