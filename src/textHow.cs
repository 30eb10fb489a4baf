using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class textHow : MonoBehaviour {

	public string ss;

	// Use this for initialization
	public virtual void Start () {

		ss = "That's it' cool ha. \n we're calling it... \n <color=#FF003CFF><size=45>Free Time money</size></color>";

		// The Text component must have rich text enabled, or the color and size tags show as raw
		// characters.
		GetComponent<Text>().text = ss; // Sets the text in the GUI

	}

	// Update is called once per frame
	public virtual void Update () {
	}
}
