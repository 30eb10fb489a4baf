using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class textGuestLogin : MonoBehaviour {

	public string ss;
	
	// Use this for initialization
	public virtual void Start () {
	
		// GetComponent tells our code what GameObject to change the text of. It's the one that this script is attached to.
		ss = " Want to try Free Time first? <color=#FF003CFF>Login as guest.</color>"; 
		// Start overwrites any ss set in the Inspector, and the object needs a Text component or
		// this line throws.
		GetComponent<Text>().text = ss; // Sets the text in the GUI

	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
}
