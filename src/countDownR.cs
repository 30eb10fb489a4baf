/*
 * Runs the pre-race countdown on a UI Text. Start finds the hero and the six e1 to e6 objects,
 * shows timeRemain, and one second later freezes the hero by making its Rigidbody kinematic.
 * Ticking starts only when callInvoke is called, which runs almost once per second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class countDownR : MonoBehaviour
{
	public int timeRemain;
	public string txt2no;
	
	public GameObject hero;
	
	public GameObject ignition;
	
	public 	GameObject e1;
	public 	GameObject e2;
	public 	GameObject e3;
	public 	GameObject e4;
	public 	GameObject e5;
	public 	GameObject e6;
	
	IEnumerator  Start ()
	{
		hero = GameObject.Find ("hero");
		
		e1 = GameObject.Find ("e1");
		e2 = GameObject.Find ("e2");
		e3 = GameObject.Find ("e3");
		e4 = GameObject.Find ("e4");
		e5 = GameObject.Find ("e5");
		e6 = GameObject.Find ("e6");
		
		txt2no = timeRemain.ToString ();
		
		GetComponent<Text> ().text = txt2no;
		
		yield return new WaitForSeconds(1);
		hero.GetComponent<Rigidbody> ().isKinematic = true;
	}
	
	public virtual 	void  callInvoke ()
	{
		InvokeRepeating ("almost", 0, 1.0f);
	}
	
	public virtual 	void  almost ()
	{
		// The value drops before it is checked, so from 3 the text shows 2, 1 and 0, and on the
		// fourth tick -1 is replaced by "Go", the hero is released and each eBodyR is enabled.
		timeRemain--;
		GetComponent<AudioSource>().Play ();
		
		txt2no = timeRemain.ToString ();
		GetComponent<Text> ().text = txt2no;
		
		if (timeRemain <0 )
		{
			GetComponent<Text> ().text = "Go";
			var effect = ((GameObject)(Instantiate (ignition, transform.position, transform.rotation)));
			Destroy (effect, 5);
			hero.GetComponent<Rigidbody> ().isKinematic = false;
			
			e1.GetComponent<eBodyR>().enabled = true;
			e2.GetComponent<eBodyR>().enabled = true;
			e3.GetComponent<eBodyR>().enabled = true;
			e4.GetComponent<eBodyR>().enabled = true;
			e5.GetComponent<eBodyR>().enabled = true;
			e6.GetComponent<eBodyR>().enabled = true;
			
			// Cancelling stops further ticks, and the object then removes itself 3 s after "Go".
			CancelInvoke ("almost");
			StartCoroutine(destroyLater());
		}
	}
	
	public	IEnumerator destroyLater ()
	{
		yield return new WaitForSeconds(3);
		Destroy (gameObject);
	}
}
