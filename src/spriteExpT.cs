using UnityEngine;
using System;

[System.Serializable]
public class spriteExpT : MonoBehaviour
{
public int colCount;
public int rowCount;
public int rowNumber;
public int colNumber;
public int totalCells;
public int fps;
public Vector2 offset;
 public GameObject tar;
 public int index;
 
	public spriteExpT()
	{
colCount = 4;
rowCount = 4;
// Only the first 4 cells of the 4x4 sheet are used, so with 10 fps the cycle loops every 0.4 s.
totalCells = 4;
fps = 10;

	}

	public virtual void Start ()
	{

		index = 0;
		tar = GameObject.Find("Camera");
		 Destroy(gameObject, 0.5f);
	}

	public virtual void Update ()
	{
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);
		transform.LookAt(tar.transform);
	}

	 public virtual void SetSpriteAnimation ( int colCount , int rowCount , int rowNumber , int colNumber , int totalCells , int fps   )
	 {
		// Calculate index
		 index = (int)(Time.time * fps);
 		// Repeat when exhausting all cells
 		index = index % totalCells ;
 
 		// Size of every cell
 		 Vector2 size = new Vector2 ((1.0F / colCount), (1.0F/ rowCount));
   		// split into horizontal and vertical index
 		int uIndex = index % colCount;
 		// Example: index 3 with 4 columns gives u 3, v 0, so the offset is (0.75, 0.75), the top
 		// row read from the left.
 		int vIndex = index / colCount;
 
 		// build offset
 		// v coordinate is the bottom of the image in opengl so we need to invert.
 		 offset = new Vector2(((float)(uIndex+ colNumber) * size.x), 
					                1.0f - size.y - (float)(vIndex + rowNumber) * size.y);
 
           GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
 
           GetComponent<Renderer>().material.SetTextureScale ("_MainTex", size);
 
 
	 }

}
