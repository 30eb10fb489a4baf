using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class guiPlacementI : MonoBehaviour
{
	public GUITexture arrowR;

	public GUITexture arrowL;

	public GUITexture arrowUp;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Positions are recomputed every frame, so they follow screen size changes. For example, at a
	/// width of 1280 the right arrow sits at x 1184, and both side arrows sit 32 px above the
	/// bottom.
	/// </summary>
	public virtual void Update()
	{
		int rightX = Screen.width - 96;
		Rect insetRX = arrowR.GetComponent<GUITexture>().pixelInset;
		insetRX.x = rightX;
		arrowR.GetComponent<GUITexture>().pixelInset = insetRX;
		int rightY = 32;
		Rect insetRY = arrowR.GetComponent<GUITexture>().pixelInset;
		insetRY.y = rightY;
		arrowR.GetComponent<GUITexture>().pixelInset = insetRY;
		int leftX = 32;
		Rect insetLX = arrowL.GetComponent<GUITexture>().pixelInset;
		insetLX.x = leftX;
		arrowL.GetComponent<GUITexture>().pixelInset = insetLX;
		int leftY = 32;
		Rect insetLY = arrowL.GetComponent<GUITexture>().pixelInset;
		insetLY.y = leftY;
		arrowL.GetComponent<GUITexture>().pixelInset = insetLY;
		// The inset's lower-left corner sits at the screen centre, so the up arrow extends up and
		// to the right of the centre.
		int upX = Screen.width / 2;
		Rect insetUX = arrowUp.GetComponent<GUITexture>().pixelInset;
		insetUX.x = upX;
		arrowUp.GetComponent<GUITexture>().pixelInset = insetUX;
		int upY = Screen.height / 2;
		Rect insetUY = arrowUp.GetComponent<GUITexture>().pixelInset;
		insetUY.y = upY;
		arrowUp.GetComponent<GUITexture>().pixelInset = insetUY;
	}

	public virtual void Main()
	{
	}
}
