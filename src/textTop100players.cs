using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class textTop100players : MonoBehaviour {

	// GetComponent tells our code what GameObject to change the text of. It's the one that this script is attached to.

	public string ss;

	// Use this for initialization
	public virtual void Start () {

		ss = " The <color=#FF003CFF>Top 100 *</color> \n Players of the week";

		// Rich text must be on for the color tag to render, and a missing Text component throws
		// here.
		GetComponent<Text>().text = ss; // Sets the text in the GUI

	}

	// Update is called once per frame
	public virtual void Update () {
	}
}
