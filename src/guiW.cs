/*
 * Keeps the hero's health as the width of healthIn's pixel inset. Start sets the left edge of both
 * bar textures at a sixth of the screen width and sizes them to two thirds of it, storing that
 * full width in le. herogothit trims a twelfth of le and, once the width would drop below zero,
 * sets it to 0 and sends wait2dead to the hero; herogotHealth adds half of le, capped at le.
 */
using System;
using UnityEngine;

[Serializable]
public class guiW : MonoBehaviour
{
	
	public GUITexture healthIn ;
	
	public GUITexture healthOt ;
	
	//initial length of healthbar
	public int le ;
	
	
	public float deduc ;
	
	public float pos ;
	
	public bool prize ;
	
	public int prizeTrig ;
	
	private GameObject hero ;
	
	public virtual void  Start()
	{
		hero = GameObject.Find("hero");
		
		Rect tempVar = healthIn.pixelInset;
		tempVar.x = (int) (Screen.width / 6.0f);
		healthIn.pixelInset = tempVar;
		
		Rect tempVar2 = healthOt.pixelInset;
		tempVar2.x = (int) (Screen.width / 6.0f);
		healthOt.pixelInset = tempVar2;
		
		
		float width = Screen.width / 1.5f;
		
		Rect tempVar3 = healthOt.pixelInset;
		tempVar3.width = width;
		healthOt.pixelInset = tempVar3;
		
		Rect tempVar4 = healthIn.pixelInset;
		tempVar4.width = width;
		healthIn.pixelInset = tempVar4;
		
		le = (int) width;
		
		
	}
	
	public virtual void  Update()
	{
		//testing
		if (Input.GetKeyDown("a"))
			herogothit();
		
		if (Input.GetKeyDown("b"))
			herogotHealth();
		
		// le / 12 is integer division: for le = 640, deduc is 53, so twelve hits leave 4 pixels
		// and the thirteenth empties the bar.
		deduc = le / 12;
	}
	
	public virtual void  herogothit()
	{
		
		float xx = healthIn.pixelInset.width - deduc;

		Rect tempVar = healthIn.pixelInset;
		tempVar.width = xx;
		healthIn.pixelInset = tempVar;
		
		if (healthIn.pixelInset.width < 0)
		{
			Rect tempVar2 = healthIn.pixelInset;
			tempVar2.width = 0;
			healthIn.pixelInset = tempVar2;
			
			hero.SendMessage("wait2dead");
		}
		
		
	}
	
	public virtual void  herogotHealth()
	{
		float xx = healthIn.pixelInset.width + le / 2;
		
		Rect tempVar = healthIn.pixelInset;
		tempVar.width = xx;
		healthIn.pixelInset = tempVar;
		
		if (healthIn.pixelInset.width > le)
		{
			Rect tempVar2 = healthIn.pixelInset;
			tempVar2.width = le;
			healthIn.pixelInset = tempVar2;
		}
	}
	
	public virtual void  Main()
	{
	}
}
