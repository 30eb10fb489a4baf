/*
 * Writes a smoothed frame rate to this object's GUIText each frame; fps separately counts frames
 * per window.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class frame : MonoBehaviour {

public string txt2no;
    public  GUIText yourGUItext;
    public   float deltaTime= 0.0f;
    public   float fps;
    
    
    public     int frameCount= 0;
    public float nextUpdate= 0.0f;
    public float fpss= 0.0f;
    
    
    public float updateRate = 4.0f;


public virtual void Update() 
	{      
	      deltaTime += Time.deltaTime;
		  // Adding then halving keeps a running average of frame time; at a steady 0.02 s it
		  // settles at 0.02, so fpss is 50.
		  deltaTime /= 2.0f;
      		fpss = 1.0f/deltaTime;
		  
		  
	    frameCount++;
		
	      
		  
	       if( !(Time.time <= nextUpdate)) 
		   {
         
		     nextUpdate = Time.time + 1.0f/updateRate;
	// With updateRate 4, a window lasts 0.25 s, so 15 frames give fps 60.
	fps = frameCount * updateRate;
		
              frameCount = 0;
         
   		}
   
    
	      txt2no = fpss.ToString();
	   GetComponent<GUIText>().text = txt2no;
		  
 }
 
}
