/*
 * Keeps the user's ticket total. Each button method adds a fixed amount through addTicketsF. That
 * method copies the total into the currentUserS on this object, refreshes the dashboard displays
 * when that scene is open, and posts the total through updateDBticket.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class updateTickets : MonoBehaviour
{
public string id;
public int totalTickets;
public string money;
public string process;
public int game2dashboard;

public void updateDBticket()
{
	// currentUserS.unpackUserinfo ends with this message, so points a game sent are added after it set the tickets.
	if ( game2dashboard != 0)
	{
		// game2dashboard must be cleared before the call. addTicketsF ends in updateDBticket,
		// which then finds 0 and posts, so 50 game points on 2000 tickets give a single post of
		// 2050.
		int g = game2dashboard;
		game2dashboard = 0;
		addTicketsF(g);
		return;
	}
	WWWForm form = new WWWForm();
	form.AddField("useridPost", id);
	form.AddField("userticketsPost", totalTickets);
	WWW upDB = new WWW("http://www.gameserver.example/unityupdatetickets.php", form);
}
public void newUserTic()
{
	// getUserS has already set the 2000 starting tickets.
	updateDBticket();
}
public void zero()
{
	// Adds nothing, so it only re-syncs currentUserS and posts the unchanged total.
	addTicketsF(0);
}
public void s100()
{
	addTicketsF(100);
}
public void s200()
{
	addTicketsF(200);
}
public void s500()
{
	addTicketsF(500);
}
public void s1000()
{
	addTicketsF(1000);
}
public void s2000()
{
	addTicketsF(2000);
}
public void s10000()
{
	addTicketsF(10000);
}
public void update4mGames50()
{
	addTicketsF(50);
}
public void addTicketsF(int n)
{
	totalTickets += n;
	currentUserS cu = GetComponent<currentUserS>();
	cu.totalTickets = totalTickets;
	cu.tickets = totalTickets.ToString();
	if ( cu.sceneName == "dashboard")
	{
		GameObject.Find("userData").GetComponent<getUserS>().userticket = cu.tickets;
		cu.userTicketsHeadbar.GetComponent<userTicketsS>().userTotalTickets = totalTickets;
	}
	updateDBticket();
}
}
