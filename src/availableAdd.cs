/*
 * Shows a count in this object's Text; minusAvailable decrements it, clamps it at zero and
 * disables the watch button.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class availableAdd : MonoBehaviour {
	
	public int noofAdds;
	public string int2txt;
	public GameObject watchBtn;
	
	public virtual void def(){
		
	int2txt = noofAdds.ToString();
	GetComponent<Text>().text = int2txt;
		
	}
	
	
	public virtual void minusAvailable(){
		
	  noofAdds--;
	  
	  if (noofAdds <= 0){
	  	watchBtn.GetComponent<Button>().enabled = false;
	  	noofAdds = 0;
	  }
	  
	
	int2txt = noofAdds.ToString();
	GetComponent<Text>().text = int2txt;
		
		
	}
		
	
}
