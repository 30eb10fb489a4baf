/*
 * Handles the prize wheel's spin button. A click is accepted only while canbtn is set: it starts
 * the spin through wheelArrow's tor, shows the pressed sprite, hides the wheel text and the back
 * button, and deducts a ticket through userData. respin, sent by the wheel when it lands on the
 * spin-again slot, re-enables the button.
 */
using UnityEngine;

[System.Serializable]
public class wheelBtn : MonoBehaviour {

	public GameObject wheelArrow;
	
	public Sprite spriteImageNor;
	
	public Sprite spriteImagePrs;

	public bool canbtn;
	
	public GameObject reSpinSnd;
	
	public GameObject btn;
	
	public GameObject wheel;
	
	public GameObject wheelText;
	
	public GameObject gui;
	
	public GameObject getUser;

	public virtual void Start () {
		
		this.aa ();
		
	}
	
	public virtual void OnLevelWasLoaded () {
		
		this.aa ();
		
	}

	public virtual void aa () {
		
		canbtn = true;
		
		gui = GameObject.Find ("gui");
		
		getUser = GameObject.Find ("userData");
				
	}

	public virtual void Update () {
		
		// The spin sound's volume follows the wheel's measured angular speed, which AudioSource
		// clamps to the range 0 to 1.
		GetComponent<AudioSource>().volume = this.wheel.GetComponent<wheel>().spd;
	
	}
	
	public virtual void OnMouseDown () {
		
		if (canbtn) {
			
			wheelArrow.SendMessage ("tor");

			GetComponent<AudioSource>().Play ();
			
			wheelText.SetActive (false);
			
			GameObject btnPre = (GameObject) Instantiate (btn,transform.position,transform.rotation);
			
			Destroy (btnPre,2.0f);
			
			gui.SendMessage ("hideBackBtn");
			
			((SpriteRenderer) gameObject.GetComponent (typeof(SpriteRenderer))).sprite = spriteImagePrs;
			
			canbtn = false;
			
			getUser.SendMessage ("ticketsMinus");
			
		}
		
	}
	
	public virtual void respin () {
		
		canbtn = true;
			
		GameObject snd = (GameObject) Instantiate (reSpinSnd,transform.position,transform.rotation);
			
		Destroy (snd,3.0f);
			
		((SpriteRenderer) gameObject.GetComponent (typeof(SpriteRenderer))).sprite = spriteImageNor;
		
	}
	
}
