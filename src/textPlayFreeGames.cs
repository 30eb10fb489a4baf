using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class textPlayFreeGames : MonoBehaviour {

	public string ss;

	// Use this for initialization
	public virtual void Start () {

		// GetComponent tells our code what GameObject to change the text of. It's the one that this script is attached to.

		ss = " The ONLY <color=#FD0C45FF> app </color> that let you <color=#FD0C45FF> PLAY </color> free <color=#FD0C45FF>GAMES</color> \n for the chance to <color=#FD0C45FF> WIN REAL CASH </color> ";

		// Each highlighted word is wrapped in its own color tag, and the \n splits the message
		// over two lines.
		GetComponent<Text>().text = ss; // Sets the text in the GUI

	}

	// Update is called once per frame
	public virtual void Update () {
	}
}
