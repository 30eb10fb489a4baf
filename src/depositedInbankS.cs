/*
 * Shows the user's deposit total in a Text, refreshed once a second from two seconds on. The value
 * comes from currentUserS only when a scene is loaded.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class depositedInbankS : MonoBehaviour
{
public int dep_amount ;
public string txt2no;

public void Start()
	{
		InvokeRepeating("almost",2,1);	
	}
	
	public void almost()
	{
		txt2no = dep_amount.ToString() ;
		GetComponent<Text>().text = txt2no;

	}
	public void OnLevelWasLoaded()
	{
		GameObject currentUser = GameObject.Find("currentUser");
		dep_amount = currentUser.GetComponent<currentUserS>().totalDeposits;
	}
}
