/*
 * Colours the assigned GUIText's material blue once at start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class guiColorI : MonoBehaviour
{
	public GUIText yourGUItext;

	public virtual void Start()
	{
		yourGUItext.material.color = Color.blue;
	}

	public virtual void Main()
	{
	}
}
