/*
 * Pins three GUITexture arrows to screen positions every frame, so they follow any change in
 * screen size. The right arrow sits 96 px from the right edge, the left arrow 32 px from the left,
 * both 32 px up, and the up arrow's corner sits at the screen centre.
 */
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

	public virtual void Update()
	{
		// Rect is a struct, so each inset is copied, changed and assigned back; on a 1280 px wide
		// screen x becomes 1184.
		Rect insetRX = arrowR.GetComponent<GUITexture>().pixelInset;
		insetRX.x = Screen.width - 96;
		arrowR.GetComponent<GUITexture>().pixelInset = insetRX;
		Rect insetRY = arrowR.GetComponent<GUITexture>().pixelInset;
		insetRY.y = 32;
		arrowR.GetComponent<GUITexture>().pixelInset = insetRY;
		Rect insetLX = arrowL.GetComponent<GUITexture>().pixelInset;
		insetLX.x = 32;
		arrowL.GetComponent<GUITexture>().pixelInset = insetLX;
		Rect insetLY = arrowL.GetComponent<GUITexture>().pixelInset;
		insetLY.y = 32;
		arrowL.GetComponent<GUITexture>().pixelInset = insetLY;
		Rect insetUX = arrowUp.GetComponent<GUITexture>().pixelInset;
		insetUX.x = Screen.width / 2;
		arrowUp.GetComponent<GUITexture>().pixelInset = insetUX;
		Rect insetUY = arrowUp.GetComponent<GUITexture>().pixelInset;
		insetUY.y = Screen.height / 2;
		arrowUp.GetComponent<GUITexture>().pixelInset = insetUY;
	}

	public virtual void Main()
	{
	}
}
