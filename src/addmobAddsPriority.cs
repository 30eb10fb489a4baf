/*
 * Downloads a semicolon-separated list at Start, and if its second field matches a fixed value,
 * acts on field 26 by messaging the scene object named ChartboostExample, which is looked up again
 * after each level load.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class addmobAddsPriority : MonoBehaviour {
	
	public string[] items;
	
	 public GameObject chartboostObject;	
	
	// Use this for initialization
	public virtual void Start () {
	
	findChartboost();
	StartCoroutine(almost());
		
	}
	
	public virtual void OnLevelWasLoaded () {
		findChartboost();	
	}


	public virtual void findChartboost ()
	
	 {
	
	 	chartboostObject = GameObject.Find("ChartboostExample");
	
	 }
	
	
	
	private float inc;
	
	
	public virtual IEnumerator almost () {
		
		WWW itemsData = new WWW("http://www.adserver.example/unityAddsPriority.php");
		
		yield return itemsData;
	
		// Yielding the request waits until the download is done; a failed one leaves text empty.
		string itemsDataString = itemsData.text;
		
		 items = itemsDataString.Split(";"[0]);

	
			// An empty or one-field response is replaced by two null entries, so items[1] stays in
			// range and the match fails.
			if (items.Length < 2) items = new string[2];
				
				if (items[1] == "Sam Rivers") {
					this.addsPriority();
				}
	
	}
	
	public virtual void Update ()
	
	{
	
	}
	
	public virtual void addsPriority () {
	
	// Field 26 must exist; values 0 to 3 all send the same message, and other values send nothing.
	if (items == null || items.Length <= 26) return;
	
	if (items[26] == "0")
	{
	
		chartboostObject.SendMessage("whichaddF0");
	} 
	
	if (items[26] == "1")
	{
	
		chartboostObject.SendMessage("whichaddF0");
	} 
	if (items[26] == "2")
	{
	
		chartboostObject.SendMessage("whichaddF0");
	} 
	if (items[26] == "3")
	{
	
		chartboostObject.SendMessage("whichaddF0");
	} 	
		
	}
	
	
}
