/*
 * Keeps a single persistent record of the signed-in user across scene loads. Each load refreshes
 * sceneName. On the dashboard it resets gravity and finds the name and ticket displays; any other
 * scene starts with time paused. unpackUserinfo parses the string fields into numbers, copies them
 * to updateTickets, updates the dashboard displays and sends updateDBticket.
 */
using UnityEngine;

[System.Serializable]
public class currentUserS : MonoBehaviour
{
public string userid; 
public string userName;
public string tickets;
public string deposits;
public string money;
public string process;
public float currentMoney;
public float currentprocess;
public GameObject displayCurrentUser;
public string sceneName;
public GameObject userTicketsHeadbar;
public int totalTickets;
public int totalDeposits;
public float totalMoney;
public float totalProcess;
public void Awake()
{
	DontDestroyOnLoad(this.gameObject);
	// The count includes this object, so a duplicate arriving with a scene sees 2 and removes
	// itself. Destroy takes effect at frame end, so aa still runs here.
	if (FindObjectsOfType(GetType()).Length > 1)
  	{
    	Destroy(this.gameObject);
  	}
		aa();
}
public void OnLevelWasLoaded()
{
aa();
if ( sceneName=="dashboard")
{
	Physics.gravity = new Vector3 (0, -9.81f, 0);
	displayCurrentUser = GameObject.Find("userNameDashboard");
	userTicketsHeadbar = GameObject.Find("userTickets");
}else
{
Time.timeScale = 0;
}
}
public void aa()
{
sceneName = Application.loadedLevelName;
}
public void unpackUserinfo()
{
// Parse throws on empty or non-numeric text, so tickets, deposits, money and process must hold
// numbers first.
totalTickets = int.Parse(tickets);
totalDeposits = int.Parse(deposits);

totalMoney = float.Parse(money);
totalProcess = float.Parse(process);
GetComponent<updateTickets>().id = userid;
GetComponent<updateTickets>().totalTickets = totalTickets;
GetComponent<updateTickets>().money = money;
GetComponent<updateTickets>().process = process;
if ( sceneName=="dashboard")
{
	displayCurrentUser.GetComponent<userNameS>().username = userName;
	userTicketsHeadbar.GetComponent<userTicketsS>().userTotalTickets = totalTickets;	
}
SendMessage("updateDBticket");

}

}
