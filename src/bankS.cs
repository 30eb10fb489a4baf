/*
 * Switches the visible button set between deposit and withdrawal, recording the mode in depOrwid
 * (0 for deposit, 1 for withdrawal). It also shows or hides the wire-transfer panel. Each switch
 * spawns a copy of btn that is destroyed after two seconds. Start hides only the withdrawal
 * buttons, so the deposit buttons show first.
 */
using UnityEngine;

[System.Serializable]
public class bankS : MonoBehaviour
{
public int depOrwid;
public GameObject dep100;
public GameObject dep500;
public GameObject dep10000;
public GameObject wid100;
public GameObject wid500;
public GameObject wid10000;	
public GameObject wireTransBG;
public GameObject transferSecs;
public GameObject btn;

public void depo()
{
	depOrwid = 0;
	wid100.SetActive(false);
	wid500.SetActive(false);
	wid10000.SetActive(false);
	btnF();			
	dep100.SetActive(true);
	dep500.SetActive(true);
	dep10000.SetActive(true);
}
public void widr()
{
	depOrwid = 1;

	dep100.SetActive(false);
	dep500.SetActive(false);
	dep10000.SetActive(false);
	btnF();	
	wid100.SetActive(true);
	wid500.SetActive(true);
	wid10000.SetActive(true);
}
public void Start()
{
	wid100.SetActive(false);
	wid500.SetActive(false);
	wid10000.SetActive(false);
}
public void wireTransBGShow()
{
	wireTransBG.SetActive(true);
	btnF();
}
public void wireTransBGHide()
{
	wireTransBG.SetActive(false);
	transferSecs.SetActive(false);
	btnF();
}
/// <summary>
/// Each call leaves its own instance, so rapid presses stack copies until each two-second timer
/// ends.
/// </summary>
public void btnF()
{
	GameObject btnPre = (GameObject)Instantiate(btn, transform.position, transform.rotation);
	Destroy(btnPre, 2);
}
} 
